/*
 * Keeps model items of one type under integer keys, in either an in-memory dictionary or a Perst
 * map, and hands out keys from a running counter. Adding stamps an ElementBase item with its key
 * and this container's ID and, when a storage provider is reachable, initializes it with that
 * provider. Additions and removals wait in two transient lists until Refresh turns them into one
 * CollectionChanged event or Perst stores the container; OnLoad recreates the lists after loading.
 * XML read and write go through extension methods on the backing map, with element names derived
 * from the item type.
 */
using Perst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using GALVENO.BasicTypes;
using GALVENO.Common;
using PrideZa.Diagnostics;

namespace GALVENO.DataModel
{
  public class Container<ValueT> : Persistent, IContainer<ValueT>, IXSerializableContainer, IEnumerable<ValueT>, IEnumerable, IContainer, ICollection, System.Collections.Specialized.INotifyCollectionChanged
    where ValueT : class
  {
    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.cidatamodel.container");

    public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

    /// <summary>
    /// Backing map from item ID to item; the constructor used decides whether it is a plain
    /// Dictionary or a map created in Perst storage.
    /// </summary>
    private IDictionary<int, ValueT> elements = null;
    
    // Keep track of outstanding changes
    [NonSerialized] private List<ValueT> newElements;
    /// <summary>
    /// Items removed since the last Refresh or store; any entry here makes the next Refresh raise
    /// Reset instead of Add.
    /// </summary>
    [NonSerialized] private List<ValueT> deletedElements;

    /// <summary>
    /// Provider set explicitly; when it is null, StorageProvider falls back to the root of the
    /// Perst storage.
    /// </summary>
    [NonSerialized] private IContainerStorageProvider storageProvider;

    /// <summary>
    /// Key the next Add will hand out; FindAndUpdateNextId and UpdateNextId keep it above the keys
    /// they see, and Clear resets it to 1.
    /// </summary>
    private int nextId = 1;

    #region Constructors
    public Container()
    {
      elements = new Dictionary<int, ValueT>();
      newElements = new List<ValueT>();
      deletedElements = new List<ValueT>();
    }

    public Container(Perst.Storage storage)
      : base(storage)
    {
      this.nextId = 1;
      // The map is created in the given Perst storage so its contents are persisted with the
      // container.
      elements = storage.CreateMap<int, ValueT>();
      newElements = new List<ValueT>();
      deletedElements = new List<ValueT>();
    }

    public Container(IReadOnlyDictionary<int, ValueT> source)
    {
      elements = new Dictionary<int, ValueT>();
      source.ForEach(item => { elements.Add(item.Key, item.Value); });
      // Sets the counter one past the largest copied key; for example, keys 3 and 7 give nextId 8.
      FindAndUpdateNextId();
      newElements = new List<ValueT>();
      deletedElements = new List<ValueT>();
    }

    public Container(IContainerStorageProvider provider, IPersistentMap<int, ValueT> persitentMap)
    {
      this.nextId = 1;
      this.storageProvider = provider;
      this.elements = persitentMap;
      // An empty map leaves nextId at 1.
      FindAndUpdateNextId();
      newElements = new List<ValueT>();
      deletedElements = new List<ValueT>();
    }
    #endregion //Constructors

    #region IContainer interface defintion
    /// <summary>
    /// Container ID is based on type of stored elements
    /// </summary>
    public Guid ContainerId
    {
      get
      {
        // Every container of the same ValueT reports the same ID, and ContainerStorage keys its
        // containers by it.
        return typeof (ValueT).GUID;
      }
    }

    /// <summary>
    /// Container item type
    /// </summary>
    /// <returns></returns>
    public Type GetContItemType()
    {
      return typeof(ValueT);
    }

    #endregion //IContainer interface defintion

    #region IContainer<ValueT> interface
    /// <summary>
    /// Get number of items in the container
    /// </summary>
    public Int32 Count
    {
      get { return elements.Count; }
    }


    public void Clear()
    {
      ideaLogger.LogDebug($"Clearing all items from the container {typeof(ValueT).ToString()}, Items count: {this.Count}");
      // Pending additions are dropped and every current item is queued as deleted, so the next
      // Refresh raises Reset; nextId restarts at 1, so later keys reuse old values.
      newElements.Clear();
      deletedElements.AddRange(elements.Values);
      
      elements.Clear();

      nextId = 1;
      
      this.Modify();
    }

    /// <summary>
    /// Throws unless the container is empty. Copied items keep their own IDs as keys and are not
    /// queued in newElements, so Refresh does not report them as additions.
    /// </summary>
    public void Copy(IContainer source)
    {
      if (this.elements.Any())
        throw new Exception("The container must be empty");

      int copiedItemsCount = 0;
      // since the source is also enumerable, the foreach approach just doesn't work
      IEnumerator enumerator = source.GetEnumerator();
      while (enumerator.MoveNext())
      {
        IModelItem item = (IModelItem)enumerator.Current;
        // Each source item must implement IModelItem and be a ValueT, otherwise the cast throws;
        // an ID already present makes Add throw.
        elements.Add(item.Id, (ValueT)item);
        copiedItemsCount++;
      }

      ideaLogger.LogDebug($"Copied {copiedItemsCount} values from the container of type '{typeof(ValueT).ToString()}' ");
      this.FindAndUpdateNextId();

      this.Modify();
    }
    #endregion

    #region IDictionary<ValueT> interface members
    /// <summary>
    /// Get all elements
    /// </summary>
    /// <returns></returns>
    public IReadOnlyDictionary<int, ValueT> GetElements()
    {
      // The as cast yields null when the backing map does not implement IReadOnlyDictionary.
      return elements as IReadOnlyDictionary<int, ValueT>;
    }

    /// <summary>
    /// Untyped overload for callers that only know IContainer; value is null when id is absent.
    /// </summary>
    public bool TryGetValue(int id, out object value)
    {
      ValueT tmpValue;
      bool result = elements.TryGetValue(id, out tmpValue);
      if (result)
      {
        value = tmpValue;
        return result;
      }
      value = null;
      return result;
    }

    public bool TryGetValue(int id, out ValueT value)
    {
      ValueT tmpValue;
      bool result = elements.TryGetValue(id, out tmpValue);
      if (result)
      {
        value = tmpValue;
        return result;
      }
      value = default(ValueT);
      return result;
    }

    public ValueT GetValue(int id)
    {
      // Unlike TryGetValue, a missing id makes the indexer throw rather than return null.
      return elements[id];
    }


    /// <summary>
    /// Add item with the new next generated ID
    /// </summary>
    /// <param name="item"></param>
    public int Add(ValueT item)
    {
      ideaLogger.LogDebug("Adding item to container {type}, key = {nextId}, Object = {item}", typeof (ValueT), nextId, item);
      ElementBase itemBase = item as ElementBase;
      // Takes the current counter and advances it; for example, nextId 5 gives the item key 5 and
      // leaves nextId at 6.
      int key = GetAndIncrementNextId();
      itemBase.Id = key; // must be here because initialization uses item ID
      if (itemBase != null)
      {
        var storageProvider = this.StorageProvider;
        if (storageProvider != null)
        {
          var containerItemId = new ItemInContainerId(this.ContainerId, key);
          // Initialize runs before the item enters the map, and only when a provider is reachable;
          // without one the item is stored uninitialized.
          itemBase.Initialize(storageProvider, containerItemId);
        }
      }
      elements.Add(key, item);
      itemBase.ContainerID = ContainerId;
      itemBase.Modify();
      this.Modify();
      // Queued so the next Refresh reports it in an Add event.
      newElements.Add(item);

      return key;
    }

    /// <summary>
    /// Add item with the new next generated ID
    /// </summary>
    /// <param name="item"></param>
    public int Add(object item)
    {
      // A non-ValueT argument makes the cast throw InvalidCastException.
      return (this.Add((ValueT)item));
    }

    /// <summary>
    /// Add item with specified ID, return false if already exist
    /// </summary>
    /// <param name="item"></param>
    public bool AddWithId(ValueT item, int id)
    {
      ideaLogger.LogDebug($"Adding item to container {typeof(ValueT).ToString()}, key = {nextId}, Object = {item.ToString()}");
      ElementBase itemBase = item as ElementBase;
      ValueT tmpValue;
      // An occupied id returns false and leaves the container and the item unchanged.
      if (elements.TryGetValue(id, out tmpValue))
      {
        return false;
      }

      if (itemBase != null)
      {
        var storageProvider = this.StorageProvider;
        if (storageProvider != null)
        {
          var containerItemId = new ItemInContainerId(this.ContainerId, id);
          itemBase.Initialize(storageProvider, containerItemId);
        }
      }

      itemBase.Id = id;
      elements.Add(id, item);
      itemBase.ContainerID = ContainerId;
      itemBase.Modify();
      // Raises the counter to at least id + 1; for example, nextId 3 with id 10 gives 11, while id
      // 1 with nextId 11 leaves 11.
      UpdateNextId(id + 1);
      this.Modify();
      newElements.Add(item);

      return true;
    }

    /// <summary>
    /// Add item with specified ID, return false if already exist
    /// </summary>
    /// <param name="item"></param>
    public bool AddWithId(object item, int id)
    {
      // Untyped twin of the generic AddWithId, with the same duplicate check and counter update.
      ideaLogger.LogDebug($"Adding item to container {typeof(ValueT).ToString()}, key = {nextId}, Object = {item.ToString()}");

      ElementBase itemBase = item as ElementBase;
      ValueT tmpValue;
      if (elements.TryGetValue(id, out tmpValue))
      {
        return false;
      }

      if (itemBase != null)
      {
        var storageProvider = this.StorageProvider;
        if (storageProvider != null)
        {
          var containerItemId = new ItemInContainerId(this.ContainerId, id);
          itemBase.Initialize(storageProvider, containerItemId);
        }
      }

      itemBase.Id = id;
      itemBase.ContainerID = ContainerId;
      elements.Add(id, item as ValueT);
      itemBase.Modify();

      UpdateNextId(id + 1);
      this.Modify();
      newElements.Add(item as ValueT);

      return true;
    }

    public void Remove(ValueT item)
    {
      // The item must implement IModelItem; removal goes by its Id, so whatever is stored under
      // that ID is removed.
      int id = ((IModelItem)item).Id;
      this.Remove(id);
    }

    public bool Remove(int id)
    {
      ValueT removedItem = default(ValueT);
      // An absent id returns false and changes nothing.
      if (!elements.TryGetValue(id, out removedItem))
      {
        ideaLogger.LogTrace($"method: Remove; No item with Key = {id} is not in container '{typeof(ValueT).Name}'");
        return false;
      }
      ideaLogger.LogDebug($"method: Remove; Removing the existing item from container {typeof(ValueT).ToString()}, key = {id}");
      elements.Remove(id);
      // Queued so the next Refresh raises Reset.
      deletedElements.Add(removedItem);

      var itemBase = removedItem as ElementBase;
      // Detaches the item from this container before the container is marked modified.
      itemBase.ResetContainerId();
      Modify();

      return true;
    }

    /// <summary>
    /// Turns queued changes into at most one CollectionChanged event and empties the queues.
    /// completeRefresh always raises Reset, nothing queued raises nothing, only additions raise Add
    /// with the added items, and any removal raises Reset.
    /// </summary>
    public void Refresh(bool completeRefresh = false)
    {
      if (completeRefresh)
      {
        newElements.Clear();
        deletedElements.Clear();
        this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
      }
      else if (this.newElements.Count == 0 && this.deletedElements.Count == 0)
      {
      }
      else if (this.newElements.Count > 0 && this.deletedElements.Count == 0)
      {
        // Passing a copy keeps the event's item list independent of the Clear on the next line.
        var list = new List<ValueT>(this.newElements);
        this.newElements.Clear();
        this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, list));
      }
      else
      {
        this.newElements.Clear();
        this.deletedElements.Clear();
        this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
      }
    }

    /// <summary>
    /// Copies the items, not their keys, in the order the backing map enumerates them.
    /// </summary>
    public void CopyTo(Array array, Int32 index)
    {
      ((System.Collections.ICollection)elements.Values).CopyTo(array, index);
    }
    
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    public IEnumerator<ValueT> GetEnumerator()
    {
      // Enumerates items only, not their IDs.
      return elements.Values.GetEnumerator();
    }
    #endregion

    #region Extensions of IDictionary<ValueT> ini which Perst doesn't want to reveal IPersistentMap interface
    public bool IsSynchronized
    {
      get { return false; }
    }

    public object SyncRoot
    {
      // Returns the backing map, so locking on SyncRoot locks the map object.
      get { return elements; }
    }
    #endregion

    #region Perst specific
    /// <summary>
    /// Perst calls this when storing the object; clearing the queues makes a store a cut-off, so
    /// changes made before it are not reported by a later Refresh.
    /// </summary>
    public override void OnStore()
    {
      // clear new elements after store  
      newElements.Clear();
      deletedElements.Clear();
    }

    public override void OnLoad()
    {
      // The queues are NonSerialized, so they are rebuilt here to let Add, Remove and Refresh work
      // on a loaded container.
      newElements = new List<ValueT>();
      deletedElements = new List<ValueT>();
    }
    #endregion

    #region Xml Serialization
    [XmlIgnore]
    public virtual IContainerStorageProvider StorageProvider
    {
      // Prefers the explicit provider, then the provider of an IContainerStorage root of the Perst
      // storage holding this container, else null.
      get
      {
        if (storageProvider != null)
          return storageProvider;
        if (Storage != null && Storage.Root is IContainerStorage cont)
          return cont.StorageProvider;
        return null;
      }
      set => storageProvider = value;
    }

    /// <summary>
    /// Read container from XElement.
    /// </summary>
    /// <typeparam name="TObject">Type of object.</typeparam>
    /// <param name="source">Source data.</param>
    /// <param name="ser">Serializer, if null XmlSerializer&lt;TObject&gt;.DefaultInstance() is used.</param>
    /// <param name="customName">Custom name (if it does not fit the convention).</param>
    public void ReadXElement<TObject>(XElement source, XmlSerializer ser = null, string customName = null, bool clear = true)
            where TObject : class
    {
      // Clearing first queues the old items as deleted, so the closing Refresh raises Reset; read
      // items are not queued as new, so with clear false and nothing else pending no event is
      // raised.
      if (clear)
        this.Clear();

      string xmlName = GetXmlName<TObject>(customName);
      elements.ReadXElement<ValueT, TObject>(source, ser, xmlName);

      foreach (var itemValue in this)
      {
        if (itemValue is ElementBase element)
        {
          // Stamps every loaded ElementBase with this container's ID and rebuilds its storage
          // identifier from the element.
          if (element.ContainerID == Guid.Empty || element.ContainerID != ContainerId)
          {
            element.ContainerID = ContainerId;
          }

          element.StorageIdentifier = new ItemInContainerId(element);
        }
      }

      // nextId follows the largest loaded key, so later Add calls do not reuse a loaded key.
      FindAndUpdateNextId();

      Refresh(false);
    }

    /// <summary>
    /// Write container into XElement.
    /// </summary>
    /// <typeparam name="TObject">Type of object.</typeparam>
    /// <param name="ser">Serializer, if null XmlSerializer&lt;TObject&gt;.DefaultInstance() is used</param>
    /// <param name="customName">Custom name (if it does not fit the convention).</param>
    /// <returns>New XElement, null if something went wrong.</returns>
    public XElement WriteXElement<TObject>(XmlSerializer ser = null, string customName = null)
      where TObject : class
    {
      string xmlName = GetXmlName<TObject>(customName);
      return elements.WriteXElement<int, ValueT, TObject>(ser, xmlName);
    }

    /// <summary>
    /// Produce xml name from type name, Container suffix.
    /// </summary>
    /// <typeparam name="TObject">Type to generate underlying name from.</typeparam>
    /// <param name="name">Custom name, if not null returns name, otherwise underlying.</param>
    /// <returns>Current name.</returns>
    public string GetXmlName<TObject>(string name)
            where TObject : class
    {
      // A null name yields the type name plus "Container"; for example, a TObject named Node gives
      // NodeContainer.
      return (name != null) ? name : typeof(TObject).Name + "Container";
    }
    #endregion

    #region Events
    /// <summary>
    /// Emiter for event CollectionChanged.
    /// </summary>
    /// <param name="e">Event arguments.</param>
    protected virtual void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      // With no subscribers the event is skipped.
      if (this.CollectionChanged != null)
      {
        this.CollectionChanged(this, e);
      }
    }
    #endregion

    #region Next Id
    private int GetAndIncrementNextId()
    {
      // Returns the value before incrementing, so the first key in a new empty container is 1.
      var orgNextId = nextId;
      nextId++;
      return orgNextId;
    }

    private void FindAndUpdateNextId()
    {
      // Sets nextId to one past the largest key even when that is lower than the current value;
      // for example, nextId 9 with keys 2 and 4 gives 5, and no keys leave it unchanged.
      var keys = elements.Keys;
      if (keys != null && keys.Count > 0)
      {
        var maxId = keys.Max();
        nextId = maxId + 1;
      }
    }

    private void UpdateNextId(int id)
    {
      // Only ever raises the counter.
      nextId = Math.Max(nextId, id);
    }
    #endregion // Next Id
  }
}
