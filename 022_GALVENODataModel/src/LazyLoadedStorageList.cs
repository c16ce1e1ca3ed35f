/*
 * Presents model items as two index-aligned lists, one of storage identifiers and one of directly
 * held values, shared with whoever built them. Reads resolve entries through
 * LazyLoadedStorageItem<T>.GetValue, which may fetch the current object from the parent's
 * container storage; enumeration, Contains and IndexOf first build a resolved snapshot of the
 * whole list. Every change edits both lists at the same index and then marks the parent modified.
 * The non-generic IList members forward to the typed ones after an 'as T' cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.DataModel
{
    /// <summary>
    /// List, that caches loaded objects and loads new objects, when requested
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [System.Diagnostics.DebuggerDisplay("{Count}, {typeof(T)}")]
    public class LazyLoadedStorageList<T> : IList<T>, IList, IReadOnlyCollection<T> where T : class
    {
        [NonSerialized]
        private List<ItemInContainerId> modelIdentifierList;

        [NonSerialized]
        private ElementBase modelParent;

        [NonSerialized]
        private IList<T> values;

        /// <summary>
        /// The lists are kept, not copied, and are indexed in parallel, so they must have the same
        /// length and order.
        /// </summary>
        public LazyLoadedStorageList(ElementBase parent, List<ItemInContainerId> identifierList, IList<T> vals)
        {
            modelParent = parent;
            modelIdentifierList = identifierList;
            values = vals;
        }

        /// <summary>
        /// Yields one identifier per value, null for values that are not ElementBase or lack a
        /// StorageIdentifier, so the result can be the identifier list for these values; it holds
        /// new ItemInContainerId copies.
        /// </summary>
        public static List<ItemInContainerId> ToIdentifierList(IList<T> vals)
        {
            return vals.Select(
                v =>
                {
                    ItemInContainerId id = null;

                    ElementBase modelItem = v as ElementBase;
                    if (modelItem != null && modelItem.StorageIdentifier != null)
                    {
                        id = new ItemInContainerId(modelItem.StorageIdentifier);
                    }

                    return id;
                }).ToList();
        }

        #region IList<T> Members

        /// <summary>
        /// access list item by index
        /// get the value via the exchange container
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[int index]
        {
            get
            {
                ItemInContainerId identifier = modelIdentifierList[index];
                // GetValue refreshes only this local copy, so reading an entry never rewrites the
                // values list.
                T value = values[index];
                return LazyLoadedStorageItem<T>.GetValue(modelParent, identifier, ref value);
            }
        
            set
            {
                ElementBase newElementBase = value as ElementBase;
                if (newElementBase != null)
                {
                    // A value that is not an ElementBase gets a null identifier at this index.
                    // For an ElementBase, its own identifier object is stored, not a new one.
                    modelIdentifierList[index] = newElementBase.StorageIdentifier;
                }
                else
                {
                    modelIdentifierList[index] = null;
                }

                // The held value is replaced as well, so reads that fall back to the held value
                // see the new item.
                values[index] = value;

                if (modelParent != null)
                {
                    modelParent.Modify();
                }
            }
        }

        #endregion

        #region IList<T> Members

        public int Count
        {
            get { return modelIdentifierList.Count; }
        }

        #endregion

        #region ICollection<T> Members

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            // An item that is not an ElementBase, or has no StorageIdentifier yet, is stored with
            // a null identifier and read back as the held value.
            ElementBase elem = item as ElementBase;
            ItemInContainerId identifier  = null;
            if (elem != null)
            {
                identifier = elem.StorageIdentifier;
            }
            // order is important because if there is no identifier the caller have to save the element
            this.modelIdentifierList.Add(identifier);
            this.values.Add(item);

            if (modelParent != null)
            {
                modelParent.Modify();
            }
        }

        public void Clear()
        {
            values.Clear();
            modelIdentifierList.Clear();

            if (modelParent != null)
            {
                modelParent.Modify();
            }
        }

        public bool Contains(T item)
        {
            // Contains, CopyTo and the enumerators resolve every entry on each call; an enumerator
            // walks that snapshot, so later changes to the list are not seen by it.
            return CopyToList(0).Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            List<T> buffer = this.CopyToList(0);
            // Array.Copy throws when the target array has fewer than Count slots after arrayIndex.
            Array.Copy(buffer.ToArray(), 0, array, arrayIndex, buffer.Count);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return CopyToList(0).GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return GetItemIndex(item);
        }

        public void Insert(int index, T item)
        {
			ElementBase elem = item as ElementBase;
			ItemInContainerId identifier = null;
            if (elem != null)
            {
                identifier = elem.StorageIdentifier;
            }

            // order is important because if there is no identifier the caller have to save the element
            this.modelIdentifierList.Insert(index, identifier);
            this.values.Insert(index, item);

            if (modelParent != null)
            {
                modelParent.Modify();
            }
        }

        public bool Remove(T item)
        {
            // The index comes from the resolved snapshot, which has one entry per position, so it
            // addresses both lists; only the first equal item is removed.
            int index = GetItemIndex(item);
            if (index > -1)
            {
                modelIdentifierList.RemoveAt(index);
                values.RemoveAt(index);

                if (modelParent != null)
                {
                    modelParent.Modify();
                }

                return true;
            }

            return false;
        }

        public void RemoveAt(int index)
        {
            modelIdentifierList.RemoveAt(index);
            values.RemoveAt(index);

            if (modelParent != null)
            {
                modelParent.Modify();
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return CopyToList(0).GetEnumerator();
        }

        #endregion

        private List<T> CopyToList(int arrayIndex)
        {
            List<T> buffer = new List<T>(values.Count - arrayIndex);
            // Without a parent, or with a parent that has no StorageIdentifier, identifiers are
            // ignored and held values are returned as they are.
            if (modelParent == null || modelParent.StorageIdentifier == null)
            {
                //this object is not stored => don't use the identifiers
                for (int i = arrayIndex; i < modelIdentifierList.Count; i++)
                {
                    buffer.Add(values[i]);
                }

                return buffer;
            }

            // Example with identifiers [null, id1, id2]: entry 0 is the held value, entries 1 and
            // 2 are looked up by container and Id; an Id of -1 or one not in the container yields
            // the held value, a missing container yields null.
            for (int i = arrayIndex; i < modelIdentifierList.Count; i++)
            {
                ItemInContainerId identifier = modelIdentifierList[i];
                if (identifier == null)
                {
                    //the identifier is null if the value should have the same owner as the parent element
                    buffer.Add(values[i]);
                }
                else
                {
                    T val = values[i];
                    T newVal = LazyLoadedStorageItem<T>.GetValue(modelParent, identifier, ref val);
                    buffer.Add(newVal);
                }
            }
            return buffer;
        }

        private int GetItemIndex(T item)
        {
            List<T> buffer = CopyToList(0);

            return buffer.IndexOf(item);
        }

        #region IList Members

		object IList.this[int index]
		{
			get { return this[index]; }
			// A value that is not a T becomes null through the 'as' cast, and the indexer then
			// stores a null identifier.
			set { this[index] = (value as T); }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		int IList.Add(object value)
		{
			this.Add((value as T));
			// Returns the first index of an equal item, so adding a second copy of an item already
			// at index 0 reports 0, not the new last index.
			return this.IndexOf(value as T);
		}

		bool IList.Contains(object value)
		{
			return this.Contains(value as T);
		}

		int IList.IndexOf(object value)
		{
			return this.IndexOf(value as T);
		}

		void IList.Insert(int index, object value)
		{
			this.Insert(index, value as T);
		}

		void IList.Remove(object value)
		{
			this.Remove(value as T);
		}

        #endregion

        #region ICollection Members


		object ICollection.SyncRoot
		{
			// The list itself serves as the lock object; the class does no locking of its own.
			get { return this; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		void ICollection.CopyTo(Array array, int index)
		{
			List<T> buffer = this.CopyToList(0);
			Array.Copy(buffer.ToArray(), 0, array, index, buffer.Count);
		}

        #endregion
    }
}
