/*
 * Acts as a Perst root object that holds one container per item type, keyed by the type's GUID,
 * and creates those containers on demand. Requests for the library types in the static set are
 * forwarded to a separate LibraryEntities storage when one is attached, and that storage's
 * provider becomes this one's. A second persistent map holds named instances, looked up by a
 * linear scan. Transaction calls reach Perst only when the static MultiClientSupport flag is set,
 * and Commit commits the library storage before this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Perst;
using PrideZa.Diagnostics;
using GALVENO.BasicTypes;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.DataModel
{
  public class ContainerStorage : Persistent, IContainerStorage
  {
    /// <summary>
    /// Maps an item type's GUID to the Container of that type.
    /// </summary>
    private IPersistentMap<Guid, object> containers;
    /// <summary>
    /// GUIDs of the library interfaces whose containers are served by LibraryEntities, filled once
    /// in the static constructor.
    /// </summary>
    private static readonly HashSet<Guid> LibraryEntityTypes;
    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.datamodel.containerstorage");

    /// <summary>
    /// Optional second storage for library types; NonSerialized, so it is not stored with this
    /// object.
    /// </summary>
    [NonSerialized] private IContainerStorage libraryEntities;
    private IPersistentMap<string, object> namedInstanceMap;
    /// <summary>
    /// NonSerialized; OnLoad creates a fresh provider after loading.
    /// </summary>
    [NonSerialized] private IContainerStorageProvider storageProvider;

    static ContainerStorage()
    {
      LibraryEntityTypes = new HashSet<Guid>();
      LibraryEntityTypes.Add(typeof(IMaterial).GUID);
      LibraryEntityTypes.Add(typeof(IMatConcrete).GUID);
      LibraryEntityTypes.Add(typeof(IMatSteel).GUID);
      LibraryEntityTypes.Add(typeof(ICrossSection).GUID);
      LibraryEntityTypes.Add(typeof(IBoltAssembly).GUID);
      LibraryEntityTypes.Add(typeof(IPin).GUID);

      // Multi-client transactions stay off until this is set.
      MultiClientSupport = false;
    }

    public ContainerStorage(Storage db) : base(db)
    {
      // Both maps are created in the given database so they persist with this object.
      containers = db.CreateMap<Guid, object>();
      namedInstanceMap = db.CreateMap<string, object>();
      storageProvider = new ContainerStorageProvider(this);

      // for the root database - the multi-threaded version uses IMultiThreadedStroage interface - we cannot reference that interface directly here, but we can check it using reflection
      if (db.Root == null)
      {
        // This object becomes the database root only if none exists and the database's runtime
        // type has the one full name checked below.
        Type t = db.GetType();
        if (t != null && t.FullName == "CI.DataStorage.StorageImpl") // we cannot reference this type directly - CI.DataModel does not know about CI.DataStorage
          db.Root = this;
      }
    }

    /// <summary>
    /// Static, so one setting applies to every instance; it gates BeginTransaction, EndTransaction
    /// and RollBackTransaction.
    /// </summary>
    public static bool MultiClientSupport { get; set; }

    public IContainerStorageProvider StorageProvider
    {
      get { return storageProvider; }
    }

    public IDictionary<string, object> NamedInstanceMap
    {
      get { return namedInstanceMap; }
    }

    public IDictionary<Guid, object> Containers
    {
      get { return containers; }
    }

    public IContainerStorage LibraryEntities
    {
      get { return libraryEntities; }
      set
      {
        // An attached library storage lends its provider, which is then pointed back at this
        // storage so both share one provider; setting null keeps the current provider.
        libraryEntities = value;
        if (libraryEntities != null)
        {
          storageProvider = libraryEntities.StorageProvider;
          storageProvider.SetStorage(this);
        }
      }
    }

    /// <summary>
    /// Always the empty GUID.
    /// </summary>
    public Guid UniqueId => Guid.Empty;

    public bool NamedInstanceMapTryGetValue(string name, out object value)
    {
      value = null;

      // A linear scan with string.Compare, which is culture-sensitive and case-sensitive, rather
      // than the map's key lookup; the first match wins, and value stays null when none matches.
      foreach (KeyValuePair<string, object> pair in namedInstanceMap)
        if (string.Compare(pair.Key, name) == 0)
        {
          value = pair.Value;
          return true;
        }

      return false;
    }

    public bool NamedInstanceMapContainsKey(string name)
    {
      // Same scan and comparison as NamedInstanceMapTryGetValue.
      foreach (KeyValuePair<string, object> pair in namedInstanceMap)
      {
        if (string.Compare(pair.Key, name) == 0)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Get container of objects of specified type
    /// </summary>
    public IContainer<ValueT> GetContainer<ValueT>() where ValueT : class
    {
      // Library types are answered by LibraryEntities whenever it is set.
      if (LibraryEntities != null && IsLibraryEntity(typeof(ValueT).GUID))
      {
        return LibraryEntities.GetContainer<ValueT>();
      }

      if (!containers.TryGetValue(typeof(ValueT).GUID, out var objContainer))
      {
        // create new container
        var container = new Container<ValueT>(this.Storage);
        // A missing container is created in this object's Perst storage, registered under the type
        // GUID, and this storage is marked modified.
        containers.Add(typeof(ValueT).GUID, container);
        Modify();

        return container;
      }
      // The as cast yields null if the entry under that GUID is not a Container of ValueT.
      return objContainer as Container<ValueT>;
    }

    public bool TryGetContainer<ValueT>(out IContainer<ValueT> foundContainer) where ValueT : class
    {
      if (LibraryEntities != null && IsLibraryEntity(typeof(ValueT).GUID))
      {
        // Never creates a container; an entry of another type gives true with a null container.
        return LibraryEntities.TryGetContainer(out foundContainer);
      }
      if (containers.TryGetValue(typeof(ValueT).GUID, out var objContainer))
      {
        foundContainer = objContainer as Container<ValueT>;
        return true;
      }
      else
      {
        foundContainer = null;
        return false;
      }
    }

    public IContainer GetContainer(Type containerType, bool create = false)
    {
      if (LibraryEntities != null && IsLibraryEntity(containerType.GUID))
      {
        return LibraryEntities.GetContainer(containerType, create);
      }

      if (!containers.TryGetValue(containerType.GUID, out var objContainer))
      {
        if (!create)
          return null;

        // Builds a Container of containerType by reflection, using its constructor that takes a
        // Perst storage; with create false, a missing container gives null.
        Type genericContainerType = typeof(Container<>).MakeGenericType(containerType);
        var container = Activator.CreateInstance(genericContainerType, Storage) as IContainer;
        containers.Add(containerType.GUID, container);
        Modify();

        return container;
      }
      return objContainer as IContainer;
    }

    public IContainer GetContainer(Guid containerId)
    {
      // Lookup only; an unknown GUID gives null.
      if (LibraryEntities != null && IsLibraryEntity(containerId))
      {
        return LibraryEntities.GetContainer(containerId);
      }

      if (!containers.TryGetValue(containerId, out var objContainer))
      {
        return null;
      }
      return objContainer as IContainer;
    }

    public bool IsContainer<T>()
    {
      // For library types this reports true as soon as LibraryEntities is set, without asking it.
      if (LibraryEntities != null && IsLibraryEntity(typeof(T).GUID))
      {
        return true;
      }

      var ret = containers.ContainsKey(typeof(T).GUID);
      ideaLogger.LogTrace($"IsContainer<{typeof(T).Name}> ret '{ret}'");
      return ret;
    }

    public bool RemoveContainer<T>()
    {
      ideaLogger.LogDebug("RemoveContainer type = '" + typeof(T).Name + "'");
      // Removes from this object's map only, even for library types.
      return containers.Remove(typeof(T).GUID);
    }

    public void Clear()
    {
      ideaLogger.LogDebug($"Clear");

      if (LibraryEntities != null)
      {
        // Clears the library storage too.
        LibraryEntities.Clear();
      }

      containers.Clear();
      // Do not clear namedInstanceMap. 
      // (for some reason the Model is cleared and then the UniqueIds are entered into storage. In that case you need to keep these ids in the namedInstanceMap)
    }

    public void Commit()
    {
      ideaLogger.LogDebug($"Commit");

      // The library storage commits first, then this storage.
      if (LibraryEntities != null)
      {
        LibraryEntities.Commit();
      }
      
      Storage.Commit();
    }

    public void BeginTransaction(TransactionType trasactionType)
    {
      // Without MultiClientSupport the call does nothing.
      if (MultiClientSupport)
      {
        Storage.BeginThreadTransaction(GetTrasactionType(trasactionType));
      }
    }

    public void EndTransaction()
    {
      if (MultiClientSupport)
      {
        Storage.EndThreadTransaction();
      }
    }

    public void RollBackTransaction()
    {
      if (MultiClientSupport)
      {
        Storage.RollbackThreadTransaction();
      }
    }

    private static TransactionMode GetTrasactionType(TransactionType transactionType)
    {
      // Exclusive maps to Perst Exclusive; every other value maps to Shared.
      switch (transactionType)
      {
        case TransactionType.Exclusive:

          return Perst.TransactionMode.Exclusive;

        case TransactionType.NonExclusive:

          return Perst.TransactionMode.Shared;

        default:

          return Perst.TransactionMode.Shared;
      }
    }

    /// <summary>
    /// Checks if container of a particular type is in the storage.
    /// </summary>
    /// <param name="containerId"></param>
    /// <returns></returns>
    public bool IsContainerInStorage(Guid containerId)
    {
      // Library types count as present whenever LibraryEntities is set.
      if (LibraryEntities != null && IsLibraryEntity(containerId))
      {
        return true;
      }

      return containers.ContainsKey(containerId);
    }

    /// <summary>
    /// Deletes container of a particular type from the storage.
    /// </summary>
    /// <param name="containerId"></param>
    public void RemoveContainer(Guid containerId)
    {
      ideaLogger.LogDebug("ContainerStorage.RemoveContainer - removing container guid : " + containerId.ToString());

      // Removes from this object's map without routing library types or committing.
      containers.Remove(containerId);
    }

    /// <summary>
    /// Changes container guid (key) while keeping the same objects
    /// </summary>
    /// <param name="originalGuid"></param>
    /// <param name="newGuid"></param>
    public void ExchangeContainerId(Guid originalGuid, Guid newGuid)
    {
      object objContainer = null;

      // An unknown originalGuid leaves everything unchanged.
      if (containers.TryGetValue(originalGuid, out objContainer))
      {
        if (containers.ContainsKey(newGuid))
        {
          // cannot use - both originalGuid and newGuid exist in the storage. If that's the case then delete the originalGuid container and keep the newGuid
          ideaLogger.LogDebug($"ContainerStorage.ExchangeContainerId - Both containers Original guid : {originalGuid.ToString()}, New guid : {newGuid.ToString()} already exist in the storage. Removing original.");

          // When newGuid is already taken, the original container is dropped and the one under
          // newGuid is kept.
          containers.Remove(originalGuid); // delete the container of the original guid
          Commit();
        }
        else
        {
          ideaLogger.LogDebug("ContainerStorage.ExchangeContainerId - exchanging the guid of the container. Original guid : " + originalGuid.ToString() + ", New guid : " + newGuid.ToString());

          var objects = objContainer as IEnumerable;
          IContainer container = objContainer as IContainer;
          // In a non-empty container, each ElementBase is re-stamped with newGuid and marked
          // modified before the container moves.
          if (container.Count > 0)
          {
            foreach (var obj in objects)
            {
              if (obj is ElementBase elementBase)
              {
                elementBase.ChangeContainerId(newGuid);
                elementBase.Modify();
              }
            }
            (objContainer as Persistent).Modify();
          }

          // The container is added under newGuid before the old key is removed; both branches
          // commit.
          containers.Add(newGuid, objContainer);
          containers.Remove(originalGuid);


          Commit();
        }
      }
    }

    public override void OnLoad()
    {
      base.OnLoad();

      // The provider field is NonSerialized, so a loaded object gets a new provider pointing at
      // itself.
      storageProvider = new ContainerStorageProvider(this);
    }

    public static bool IsLibraryEntity(Guid containerType)
    {
      return LibraryEntityTypes.Contains(containerType);
    }

    public void CopyTo(System.IO.Stream stream)
    {
      ideaLogger.LogDebug("CopyTo");

      // Backs up the whole Perst storage to the stream, not only this object.
      Storage.Backup(stream);
    }
  }
}
