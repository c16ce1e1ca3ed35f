/*
 * Keeps a container of InterfaceT items keyed by int ids, holding no items itself: each read
 * fetches the current immutable dictionary from the shared ContainerStorageImmutable, and each
 * change builds a new dictionary and stores it back with SetDictionary. A dictionary that was
 * never stored reads as empty. Items that derive from ElementBase are initialized with the storage
 * provider and an id made of the InterfaceT GUID and their int id before they are stored. Copying,
 * reading XML, removal by item and the synchronization members throw NotSupportedException.
 */
using GALVENO;
using GALVENO.DataModel;
using PrideZa.Diagnostics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PrideZa.SMemberModel
{
    public class ImmutableContainer<InterfaceT> : IContainer<InterfaceT> where InterfaceT : class
    {
        /// <summary>
        /// The logger is static per closed generic type, and its name carries the item type name.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger($"PrideZa.SMemberModel.ImmutableContainer-{typeof(InterfaceT).Name}");

        private readonly ContainerStorageImmutable containerStorage;
        private Guid containerId;

        public ImmutableContainer(ContainerStorageImmutable storage)
        {
            containerStorage = storage;
            // The container id is the GUID of InterfaceT, the same value used to find the
            // dictionary in storage.
            containerId = typeof(InterfaceT).GUID;
        }

        public ImmutableContainer(IContainerStorage storage)
        {
            throw new InvalidOperationException();
        }

        public int Add(object item)
        {
            // The as-cast gives null for an argument that is not an InterfaceT.
            return Add(item as InterfaceT);
        }

        public bool AddWithId(object item, int id)
        {
            return AddWithId(item as InterfaceT, id);
        }

        public int Add(InterfaceT item)
        {
            var actualDict = containerStorage.GetImmutableDict<InterfaceT>();
            if (actualDict == null)
                actualDict = ImmutableDictionary.Create<int, InterfaceT>();
            // The new id is one more than the largest key, not the count: keys {1, 4} give 5, and
            // an empty dictionary gives 1. An id freed by Remove comes back only if it was the
            // largest.
            int id = (actualDict.Count > 0 ? actualDict.Keys.Max() : 0) + 1;

            var elementBase = item as ElementBase;

            ideaLogger.LogDebug($"Add id = {id} type = {item?.GetType().Name}");

            var guidT = typeof(InterfaceT).GUID;

            // Initialization happens before the item enters the dictionary, so it already carries
            // its id when stored.
            if (elementBase != null)
            {
                elementBase.Initialize(containerStorage.StorageProvider, new ItemInContainerId(guidT, id));
                elementBase.Id = id;                
            }

            // Since the id is above every existing key, this Add cannot hit a duplicate key.
            var dict2 = actualDict.Add(id, item);
            containerStorage.SetDictionary(dict2);
            return id;
        }

        public bool AddWithId(InterfaceT item, int id)
        {
            var elementBase = item as ElementBase;

            ideaLogger.LogDebug($"AddWithId id = {id} itemType = {item.GetType().Name}");

            if (elementBase != null)
            {
                var guidT = typeof(InterfaceT).GUID;

                elementBase.Initialize(containerStorage.StorageProvider, new ItemInContainerId(guidT, id));
                elementBase.Id = id;
                elementBase.ContainerID = guidT;
            }

            var existDict = containerStorage.GetImmutableDict<InterfaceT>();
            if (existDict == null)
            {
                existDict = ImmutableDictionary.Create<int, InterfaceT>();
                containerStorage.SetDictionary(existDict);
            }

            // SetItem replaces any item already stored under this id instead of throwing, so
            // AddWithId also overwrites.
            var adict = existDict.SetItem(id, item);
            containerStorage.SetDictionary(adict);

            return true;
        }    
        
        public Guid ContainerId
        {
            get
            {
                return containerId;
            }
        }

        public int Count
        {
            get
            {
                // A container whose dictionary has never been stored counts as 0.
                return GetImmutableDict()?.Count ?? 0;
            }
        }

        public object SyncRoot
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public bool IsSynchronized
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public void Clear()
        {
            ideaLogger.LogDebug($"Clear");

            var actualDict = containerStorage.GetImmutableDict<InterfaceT>();
            if (actualDict == null)
            {
                actualDict = ImmutableDictionary.Create<int, InterfaceT>();
                containerStorage.SetDictionary(actualDict);
                return;
            }

            var dict2 = actualDict.Clear();
            containerStorage.SetDictionary(dict2);
        }


#pragma warning disable CA1822 // Mark members as static
        public void Copy(IContainer source)
#pragma warning restore CA1822 // Mark members as static
        {
            throw new NotSupportedException();
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        public IReadOnlyDictionary<int, InterfaceT> GetElements()
        {
            var actualDict = GetImmutableDict();
            if (actualDict == null)
            {
                // With no stored dictionary, callers get a fresh empty Dictionary rather than
                // null.
                IReadOnlyDictionary<int, InterfaceT> res = new Dictionary<int, InterfaceT>();
                return res;
            }
            // The cast relies on the stored dictionary also implementing IReadOnlyDictionary;
            // callers receive that dictionary itself, not a copy.
            return (IReadOnlyDictionary<int, InterfaceT>)actualDict;
        }

        public IEnumerator<InterfaceT> GetEnumerator()
        {
            var actualDict = GetImmutableDict();
            if (actualDict == null)
            {
                IEnumerator<InterfaceT> enumeratorEmpty = new List<InterfaceT>().GetEnumerator();
                return enumeratorEmpty;
            }
            // Only values are enumerated; ids are not exposed this way.
            return actualDict.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Type GetContItemType()
        {
            return typeof(InterfaceT);
        }


        public InterfaceT GetValue(int id)
        {
            var dictionary = GetImmutableDict();
            // An id that is not present throws KeyNotFoundException from the indexer.
            return dictionary[id];
        }

        public string GetXmlName<TObject>(string name) where TObject : class
        {
            // With no custom name and TObject named Point, the element name is "PointContainer".
            if (name == null)
                return typeof(TObject).Name + "Container";
            else
                return name;
        }


#pragma warning disable CA1822 // Mark members as static
        public void ReadXElement<TObject>(XElement source, XmlSerializer ser = null, string customName = null, bool clear = true) where TObject : class
#pragma warning restore CA1822 // Mark members as static
        {
            throw new NotSupportedException();
        }

#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// No items are cached in this class, so there is nothing to refresh.
        /// </summary>
        public void Refresh(bool completeRefresh = false)
#pragma warning restore CA1822 // Mark members as static
        {
        }

        public void Remove(InterfaceT item)
        {
            throw new NotSupportedException();
        }


        public bool Remove(int id)
        {
            ideaLogger.LogDebug($"Remove id = {id}");

            var actualDict = containerStorage.GetImmutableDict<InterfaceT>();
            // An absent id leaves storage untouched and returns false.
            if (actualDict == null || !actualDict.ContainsKey(id))
                return false;
            var dict2 = actualDict.Remove(id);

            containerStorage.SetDictionary(dict2);
            return true;
        }

        public bool TryGetValue(int id, out object value)
        {
            value = null;
            // This overload looks the dictionary up by the GUID of InterfaceT through the
            // non-generic GetDictionary and checks the key with Contains, while the typed overload
            // below uses GetImmutableDict.
            var dict = containerStorage.GetDictionary(typeof(InterfaceT).GUID);
            if (dict == null)
                return false;
            if (!dict.Contains(id))
                return false;

            value = dict[id];
            return true;
        }

        public bool TryGetValue(int id, out InterfaceT value)
        {
            var dict = containerStorage.GetImmutableDict<InterfaceT>();
            if (dict == null)
            {
                value = default;
                return false;
            }
            return dict.TryGetValue(id, out value);
        }

        public XElement WriteXElement<TObject>(XmlSerializer ser = null, string customName = null) where TObject : class
        {
            string beginString = GetXmlName<TObject>(customName);
            // With nothing stored, the method returns null rather than an empty element.
            var internalDict = containerStorage.GetImmutableDict<InterfaceT>(typeof(InterfaceT).GUID);
            if (internalDict == null)
                return null;
            // Serialization goes through the temporary-file path of
            // DictionaryExtension.WriteXElement, with the root element named as computed above.
            return DictionaryExtension.WriteXElement<int, InterfaceT, TObject>(internalDict, ser, beginString);
        }

        private IDictionary<int, InterfaceT> GetImmutableDict()
        {
            return containerStorage.GetImmutableDict<InterfaceT>();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
    }
}
