/*
 * Presents a list of storages as a single IStorage. Single-result lookups ask each storage in list
 * order and return the first non-null answer. List results are concatenated, and most of them are
 * de-duplicated by id, with the earliest storage winning. Several methods turn a
 * NotImplementedException from one storage into "no result" so that the remaining storages are
 * still consulted.
 */
namespace GALVENO.MPRL.MprlModel_v2.Storage
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;
  using SyneLin.MprlModel;
  using SyneLin.MprlModel.DataContract;
  using SyneLin.MprlModel.StorageManager;
  using SyneLin.MprlService.ConversionTable;
  using GALVENO.Common;
  using GALVENO.MPRL.MprlModel_v2.GeneralAnchor;

  public class MprlStorageAggregate : IStorage
  {
    /// <summary>
    /// Holds the caller's list by reference, not a copy. Its order sets query priority, and the
    /// caller can still change its contents.
    /// </summary>
    private readonly List<IStorage> storages;

    public string Path 
    { 
      get 
      {
        throw new NotImplementedException(); 
      }
      set
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Always reports MultiStorage, whatever the contained storages are.
    /// </summary>
    public StorageType StorageType
    {
      get
      {
        return StorageType.MultiStorage;
      }
    }

    public IMprlConversionTablesIndex ConversionTables
    {
      get
      {
        throw new NotImplementedException();
      }

      set
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// A read-only wrapper over the same list, so later changes to the underlying list show through
    /// it.
    /// </summary>
    public ReadOnlyCollection<IStorage> Storages
    {
      get
      {
        return this.storages.AsReadOnly();
      }
    }

    public MprlStorageAggregate(List<IStorage> storages)
    {
      this.storages = storages;
    }

    /// <summary>
    /// Closes the storages in list order. An exception from one of them stops the loop, and the
    /// later storages stay open.
    /// </summary>
    public void Close()
    {
      storages.ForEach(storage => storage.Close());
    }

    /// <summary>
    /// A storage returning null counts as empty. Tables are grouped by TableUniqueID and only the
    /// first is kept. For example, if storages A and B both return table X, A's entry is the one in
    /// the result.
    /// </summary>
    public IList<DatabaseTableDescription> GetDatabaseTree(IMprlFilter filter)
    {
      return storages
        .SelectMany(storage => storage.GetDatabaseTree(filter) ?? Enumerable.Empty<DatabaseTableDescription>())
        .GroupBy(table => table.TableUniqueID)
        .Select(group => group.First())
        .ToList();
    }

    /// <summary>
    /// SelectMany is lazy, so no storage is called until the result is enumerated. Only a
    /// NotImplementedException thrown by the GetAnchorCatalogs call itself is caught, not one
    /// raised later while enumerating the returned sequence.
    /// </summary>
    public IEnumerable<GeneralAnchorCatalog> GetAnchorCatalogs()
    {
      return this.storages
        .SelectMany(storage =>
        {
          try
          {
            return storage.GetAnchorCatalogs();
          }
          catch (NotImplementedException)
          {
            return Enumerable.Empty<GeneralAnchorCatalog>();
          }
        });
    }

    /// <summary>
    /// There is no try/catch here, so a NotImplementedException propagates. The lazy Select stops
    /// at the first non-null element, so storages after it are never asked.
    /// </summary>
    public IMprlElement GetElement(IMprlElementHeader elementHeader)
    {
      return storages
        .Select(storage => storage.GetElement(elementHeader))
        .FirstOrDefault(result => result != null);
    }

    /// <summary>
    /// A storage that does not implement the lookup counts as a miss, and the search moves on to
    /// the next storage.
    /// </summary>
    public IMprlElementHeader GetElementById(Guid tableId, Guid elementId)
    {
      return storages
        .Select(storage =>
        {
          try
          {
            return storage.GetElementById(tableId, elementId);
          }
          catch (NotImplementedException ex)
          {
            return null;
          }
        })
        .FirstOrDefault(result => result != null);
    }

    /// <summary>
    /// Null tables count as empty. Elements are de-duplicated by UniqueElementId, keeping the copy
    /// from the earliest storage.
    /// </summary>
    public IList<IMprlElementHeader> GetTable(Guid tableID)
    {
      return this.storages
        .SelectMany(storage => storage.GetTable(tableID) ?? Enumerable.Empty<IMprlElementHeader>())
        .GroupBy(element => element.UniqueElementId)
        .Select(group => group.First())
        .ToList();
    }

    /// <summary>
    /// Unlike GetTable, this concatenates every storage's descriptors without de-duplication, so
    /// two storages describing the same table give repeated entries.
    /// </summary>
    public IList<PropertyDescriptor> GetTableProperties(Guid tableID)
    {
      return this.storages
        .SelectMany(storage => 
        {
          try
          {
            return storage.GetTableProperties(tableID) ?? Enumerable.Empty<PropertyDescriptor>();
          }
          catch (NotImplementedException ex)
          {
            return Enumerable.Empty<PropertyDescriptor>();
          }
        })
        .ToList();
    }

    /// <summary>
    /// Returns the first non-null structured description, or null if no storage has one.
    /// </summary>
    public MprlTableProperties GetTablePropertiesStructured(Guid tableID)
    {
      return this.storages
        .Select(storage =>
        {
          try
          {
            return storage.GetTablePropertiesStructured(tableID);
          }
          catch (NotImplementedException)
          {
            return null;
          }
        })
        .FirstOrDefault(result => result != null);
    }

    /// <summary>
    /// All() short-circuits: the first storage that returns false stops the loop, so later storages
    /// are not loaded. An empty list returns true.
    /// </summary>
    public bool Load(bool refresh)
    {
      return this.storages.All(storage => storage.Load(refresh));
    }

    /// <summary>
    /// Only storages whose type is exactly Xaml are skipped; XamlUserTables storages are still
    /// saved. A NotImplementedException from Save is ignored, and saving carries on with the next
    /// storage.
    /// </summary>
    public void Save()
    {
      this.storages
        .Where(storage => storage.StorageType != StorageType.Xaml)
        .ForEach(storage =>
        {
          try
          {
            storage.Save();
          }
          catch (NotImplementedException ex)
          {
          }
        });
    }

    /// <summary>
    /// The first storage that finds a match wins, and later storages are not searched.
    /// </summary>
    public IMprlElementHeader SearchElement(IMprlFilter filter, string elementName, string[] nameConversionTable = null)
    {
      return storages
        .Select(storage => 
        {
          try
          {
            return storage.SearchElement(filter, elementName, nameConversionTable);
          }
          catch (NotImplementedException ex)
          {
            return null;
          }
        })
        .FirstOrDefault(element => element != null);
    }

    /// <summary>
    /// Same first-hit rule as SearchElement, limited to one table.
    /// </summary>
    public IMprlElementHeader SearchElementInTable(string elementName, Guid tableId, string[] nameConversionTable = null)
    {
      return this.storages
        .Select(storage =>
        {
          try
          {
            return storage.SearchElementInTable(elementName, tableId, nameConversionTable);
          }
          catch (NotImplementedException ex)
          {
            return null;
          }
        })
        .FirstOrDefault(element => element != null);
    }
  }
}
