/*
 * Helpers for sorting storages by type.
 */
namespace SyneLin.MprlModel.StorageManager
{
  using SyneLin.MprlService;

  public static class StorageTypeHelper
  {
    /// <summary>
    /// Builds a new array on every call, so a caller can change it without affecting anyone else.
    /// Xaml and MultiStorage are not in the list.
    /// </summary>
    public static StorageType[] AllStorages
    {
      get
      {
        return new[] { StorageType.EntityFramework, StorageType.XamlUserTables, StorageType.Manufacturers, };
      }
    }

    /// <summary>
    /// Accepts both Xaml and XamlUserTables. A null storage throws NullReferenceException.
    /// </summary>
    public static bool IsStorageXamlOrUserXaml(IStorage storage)
    {
      return storage.StorageType == StorageType.Xaml || storage.StorageType == StorageType.XamlUserTables;
    }
  }
}
