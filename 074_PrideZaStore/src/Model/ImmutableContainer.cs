using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using GALVENO;
using GALVENO.DataModel;
using PrideZa.Diagnostics;
using PrideZa.Store.Helpers;
using GALVENO.StructModel;
using System.Collections.Specialized;

namespace PrideZa.Store.Model
{
    /// <summary>
    /// Collections of any objects which support the same interface.
    /// </summary>
    /// <typeparam name="InterfaceT">common interface.</typeparam>
    public class ImmutableContainer<InterfaceT> :
        IContainer<InterfaceT>
        where InterfaceT : class
    {
        /// <summary>
        /// Items are not held by this object; every read fetches the current dictionary from the
        /// storage and every write replaces it there, so two containers over the same storage and
        /// type see each other's changes.
        /// </summary>
        private readonly ContainerStorageImmutable containerStorage;
        private Guid containerId;
        static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("PrideZa.Store.Model.ImmutableContainer-" + typeof(InterfaceT).Name);

        public ImmutableContainer(ContainerStorageImmutable storage)
        {
            this.containerStorage = storage;
            // The container id is the type GUID of the interface, the same key used to look the
            // dictionary up in storage and to tag items in Add.
            this.containerId = typeof(InterfaceT).GUID;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="storage"></param>
        public ImmutableContainer(IContainerStorage storage)
        {
            throw new InvalidOperationException();
        }

        public void Copy(IContainer source)
        {
            throw new NotImplementedException();
        }

        #region Properties

        public Guid ContainerId
        {
            get { return this.containerId; }
        }

        public int Count
        {
            get
            {
                // A type that has never been written has no dictionary in storage, which counts as
                // zero items rather than an error.
                return this.GetImmutableDict()?.Count ?? 0;
            }
        }

        public object SyncRoot
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsSynchronized
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        #region collection changed handler

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion

        #region IContainer implementation

        /// <summary>
        /// Adds a typed item to the collection
        /// </summary>
        /// <param name="item"></param>
        /// <returns>ID of the added item</returns>
        public int Add(InterfaceT item)
        {
            // Read, build and write back are separate steps with no lock, so two concurrent Add
            // calls can compute the same id and the later SetDictionary drops the other item.
            ImmutableDictionary<int, InterfaceT> dict = this.containerStorage.GetImmutableDict<InterfaceT>();
            if (dict == null)
                dict = ImmutableDictionary.Create<int, InterfaceT>();
            // find a new id
            int newId = dict.Count > 0 ? dict.Keys.Max() + 1 : 1;

            ElementBase elem = item as ElementBase;
            ideaLogger.LogDebug($"Add id = {newId} type = {item?.GetType().Name}");
            Guid typeId = typeof(InterfaceT).GUID;
            if (elem != null)
            {
                // Elements are bound to the storage provider and their container id before they go
                // into the dictionary, so the stored instance already carries its final id.
                elem.Initialize(this.containerStorage.StorageProvider, new ItemInContainerId(typeId, newId));
                elem.Id = newId;
            }

            // Add on an immutable dictionary throws if the key exists; the max-plus-one id keeps
            // it from clashing with a stored key.
            ImmutableDictionary<int, InterfaceT> newDict = dict.Add(newId, item);
            this.containerStorage.SetDictionary(newDict);

            return newId;
        }

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>new ID of the item in the container.</returns>
        public int Add(object item)
        {
            // An object that is not an InterfaceT arrives as null and is stored under a fresh id.
            return this.Add(item as InterfaceT);
        }

        /// <summary>
        /// Adds a new item to the collection or overrides an item with the given id if it exist
        /// The unique id must be generated outside of the container
        /// </summary>
        /// <param name="item"></param>
        /// <param name="id">the unique value without any checking of the item type</param>
        /// <returns></returns>

        public bool AddWithId(InterfaceT item, int id)
        {

            ElementBase elem = item as ElementBase;
            // item.GetType() dereferences the item, so a null item or one that fails the cast in
            // the object overload throws here.
            ideaLogger.LogDebug($"AddWithId id = {id} itemType = {item.GetType().Name}");
            if (elem != null)
            {
                Guid typeId = typeof(InterfaceT).GUID;
                elem.Initialize(this.containerStorage.StorageProvider, new ItemInContainerId(typeId, id));
                elem.Id = id;
                elem.ContainerID = typeId;
            }

            ImmutableDictionary<int, InterfaceT> immutableDictionary = this.containerStorage.GetImmutableDict<InterfaceT>();
            if (immutableDictionary == null)
            {
                immutableDictionary = ImmutableDictionary.Create<int, InterfaceT>();
                this.containerStorage.SetDictionary(immutableDictionary);
            }

            // SetItem replaces any value under the id instead of throwing, which gives the
            // overwrite behaviour.
            ImmutableDictionary<int, InterfaceT> newDict = immutableDictionary.SetItem(id, item);
            this.containerStorage.SetDictionary(newDict);

            return true;
        }


        /// <summary>
        /// Adds a new item to the collection or overrides an item with the given id if it exist
        /// The unique id must be generated outside of the container
        /// </summary>
        /// <param name="item"></param>
        /// <param name="id">the unique value without any checking of the item type</param>
        /// <returns></returns>
        public bool AddWithId(object item, int id)
        {
            return this.AddWithId(item as InterfaceT, id);
        }

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        public void Clear()
        {
            ideaLogger.LogDebug("Clear");
            ImmutableDictionary<int, InterfaceT> dict = this.containerStorage.GetImmutableDict<InterfaceT>();
            if (dict == null)
            {
                // Clear on a type with no dictionary still stores an empty one, so later reads get
                // an empty dictionary instead of null.
                dict = ImmutableDictionary.Create<int, InterfaceT>();
                this.containerStorage.SetDictionary<InterfaceT>(dict);
            }
            else
            {
                ImmutableDictionary<int, InterfaceT> newDict = dict.Clear();
                this.containerStorage.SetDictionary<InterfaceT>(newDict);
            }
        }

        /// <summary>
        ///  Copies the elements of the collection to the specified array.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(Array array, int index)
        {
            throw new NotImplementedException();
        }

        public IReadOnlyDictionary<int, InterfaceT> GetElements()
        {
            // When storage has nothing for the type, callers get an empty dictionary instead of
            // null.
            IDictionary<int, InterfaceT> imap = GetImmutableDict();

            if (imap == null)
            {
                IReadOnlyDictionary<int, InterfaceT> empty = new Dictionary<int, InterfaceT>();
                return empty;
            }
            else
            {
                // The cast relies on storage returning an ImmutableDictionary, which implements
                // IReadOnlyDictionary.
                return (IReadOnlyDictionary<int, InterfaceT>)imap;
            }
        }


        /// <summary>
        /// Returns the enumerator of the collection.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerator<InterfaceT> GetEnumerator()
        {
            IDictionary<int, InterfaceT> imap = GetImmutableDict();
            if (imap == null)
            {
                System.Collections.Generic.IEnumerator<InterfaceT> reader = (new List<InterfaceT>()).GetEnumerator();
                return reader;
            }
            else
            {
                return imap.Values.GetEnumerator();
            }
        }

        /// <summary>
        /// Returns a type of items stored in this container.
        /// </summary>
        /// <returns></returns>
        public Type GetContItemType()
        {
            return typeof(InterfaceT);
        }

        /// <summary>
        /// Returns director or property with given index.
        /// </summary>
        /// <param name="id">director/property id.</param>
        /// <returns>Director or property instance.</returns>
        public InterfaceT GetValue(int id)
        {
            // Unlike TryGetValue, a missing id throws KeyNotFoundException, and a type that has
            // never been stored makes the lookup fail on null.
            return GetImmutableDict()[id];
        }

        /// <summary>
        /// Returns a name of a container to store it within xml document.
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetXmlName<TObject>(string name) where TObject : class
        {
            if (name == null)
                return typeof(TObject).Name + "Container";
            else
                return name;
        }


        /// <summary>
        /// Reads entries from serialized XML.
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="source"></param>
        /// <param name="ser"></param>
        /// <param name="customName"></param>
        /// <param name="clear"></param>
        public void ReadXElement<TObject>(XElement source, XmlSerializer ser = null, string customName = null, bool clear = true)
            where TObject : class
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Nothing is cached here, so there is nothing to refresh.
        /// </summary>
        public void Refresh(bool completeRefresh = false)
        {

        }

        public void Remove(InterfaceT item)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        ///  Removes an item with the given id.
        /// </summary>
        /// <param name="id">Index of item for removal.</param>
        /// <returns>True if item removed, otherwise return false.</returns>
        public bool Remove(int id)
        {
            ideaLogger.LogDebug($"Remove id = {id}");
            ImmutableDictionary<int, InterfaceT> dict = this.containerStorage.GetImmutableDict<InterfaceT>();
            // A missing dictionary and a missing id both report false without writing to storage.
            if (dict == null || !dict.ContainsKey(id))
                return false;

            ImmutableDictionary<int, InterfaceT> newDict = dict.Remove(id);
            this.containerStorage.SetDictionary<InterfaceT>(newDict);


            return true;
        }


        /// <summary>
        /// Returns and object with provided id.
        /// </summary>
        /// <param name="id">director or property id.</param>
        /// <param name="value">Object with given id or null if object with given
        /// ID was either deleted or not found.</param>
        /// <returns></returns>
        public bool TryGetValue(int id, out object value)
        {
            value = null;

            // This overload looks the dictionary up by the type GUID through the non-generic
            // storage path, while the typed overload uses GetImmutableDict.
            IDictionary dict = this.containerStorage.GetDictionary(typeof(InterfaceT).GUID);
            if (dict == null)
            { return false; }

            if (!dict.Contains(id))
            {
                return false;
            }
            value = dict[id];
            return true;
        }

        /// <summary>
        /// Returns and object with provided id.
        /// </summary>
        /// <param name="id">director or property id.</param>
        /// <param name="value">Object with given id or null if object with given
        /// ID was either deleted or not found.</param>
        /// <returns></returns>
        public bool TryGetValue(int id, out InterfaceT value)
        {
            ImmutableDictionary<int, InterfaceT> dict = this.containerStorage.GetImmutableDict<InterfaceT>();
            if (dict == null)
            {
                value = null;
                return false;
            }
            return dict.TryGetValue(id, out value);
        }


        /// <summary>
        /// Writes whole entries to xml.
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="ser"></param>
        /// <param name="customName"></param>
        /// <returns></returns>
        public XElement WriteXElement<TObject>(XmlSerializer ser = null, string customName = null) where TObject : class
        {

            string name = GetXmlName<TObject>(customName);

            // No dictionary gives null rather than an empty element, so callers must handle a
            // missing XML node.
            ImmutableDictionary<int, InterfaceT> dict = containerStorage.GetImmutableDict<InterfaceT>(typeof(InterfaceT).GUID);
            if (dict == null)
            {
                return null;
            }

            return ((IDictionary<int, InterfaceT>)dict).WriteXElement<int, InterfaceT, TObject>(ser, name);

        }
        #endregion IContainer implementation

        #region IEnumerable implementation
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Like the generic GetEnumerator, a type with no stored dictionary gives an empty
            // sequence.
            return this.GetEnumerator();
        }
        #endregion IEnumerable implementation

        #region private methods
        private IDictionary<int, InterfaceT> GetImmutableDict()
        {
            IDictionary<int, InterfaceT> dic = containerStorage.GetImmutableDict<InterfaceT>();
            return dic;
        }

        #endregion private methods
    }

    /// <summary>
    /// Store PlugInInstance
    /// </summary>
    public class ImmutableNamedInstanceMap : IDictionary<string, object>
    {
        /// <summary>
        /// Each change replaces the whole map, so enumerators and copies taken earlier are
        /// unaffected by later writes.
        /// </summary>
        ImmutableDictionary<string, object> map;

        public ImmutableNamedInstanceMap()
        {
            this.map = ImmutableDictionary<string, object>.Empty;
        }

        public static ImmutableNamedInstanceMap CreateRange(IEnumerable<KeyValuePair<string, object>> items)
        {
            ImmutableNamedInstanceMap ret = new ImmutableNamedInstanceMap();
            ret.map = ImmutableDictionary.CreateRange(items);
            return ret;
        }

        /// <summary>
        /// The setter adds or overwrites, while Add throws when the key is already present.
        /// </summary>
        public object this[string key] { get => this.map[key]; set => this.map = this.map.SetItem(key, value); }

        public ICollection<string> Keys => ((IDictionary<string, object>)this.map).Keys;

        public ICollection<object> Values => ((IDictionary<string, object>)this.map).Values;

        public int Count => this.map.Count;

        /// <summary>
        /// The flag comes from the immutable dictionary, so it does not reflect that this wrapper
        /// can be written to.
        /// </summary>
        public bool IsReadOnly => ((ICollection<KeyValuePair<string, object>>)this.map).IsReadOnly;

        public void Add(string key, object value)
        {
            this.map = this.map.Add(key, value);
        }

        public void Add(KeyValuePair<string, object> item)
        {
            this.map = this.map.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this.map = this.map.Clear();
        }

        public bool Contains(KeyValuePair<string, object> item)
        {
            return this.map.Contains(item);
        }

        public bool ContainsKey(string key)
        {
            return this.map.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            throw new NotImplementedException();
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return this.map.GetEnumerator();
        }

        public bool Remove(string key)
        {
            this.map = this.map.Remove(key);
            // Returns true even when the key was not present.
            return true;
        }

        public bool Remove(KeyValuePair<string, object> item)
        {
            this.map = this.map.Remove(item.Key);
            return true;
        }

        public bool TryGetValue(string key, out object value)
        {
            return this.map.TryGetValue(key, out value);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.map.GetEnumerator();
        }
    }
}
