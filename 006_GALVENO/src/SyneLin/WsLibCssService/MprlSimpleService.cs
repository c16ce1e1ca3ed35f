using SyneLin.MprlModel.StorageManager;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// The simple library service of the cross-section and material library (MPRL): which library
	/// store it answers from.
	/// </summary>
	public static class MprlSimpleService
	{
		/// <summary>The kind of store the service answers from.</summary>
		public static StorageType DataStorageType { get; private set; } = StorageManager.DefaultStorageType;

		/// <summary>The store's file; null: the storage manager's default file of the kind.</summary>
		public static string DataStorageFileName { get; private set; }

		/// <summary>
		/// Sets the store the service answers from; it is opened by the storage manager at the first
		/// lookup, as the library managers open theirs.
		/// </summary>
		public static void InitializeDataStorage(StorageType storageType, string dbFileName = null)
		{
			DataStorageType = storageType;
			DataStorageFileName = dbFileName;
		}
	}
}
