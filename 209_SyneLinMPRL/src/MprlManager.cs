using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;

namespace SyneLin.MprlManager
{
	/// <summary>
	/// The library manager over one library store of the storage manager. The store is opened at
	/// the first lookup, so a manager can be made before the store's type or file is set.
	/// </summary>
	public class MprlManager : IMprlManager
	{
		private readonly StorageType storageType;

		private IStorage storage;

		/// <summary>A manager over the store of the storage manager's default type.</summary>
		public MprlManager() : this(MprlModel.StorageManager.StorageManager.DefaultStorageType)
		{
		}

		public MprlManager(StorageType storageType)
		{
			this.storageType = storageType;
		}

		public IFilterContainer FilterContainer { get; } = new FilterContainer();

		public IFilterFactory FilterFactory { get; } = new FilterFactory();

		private IStorage Storage
		{
			get
			{
				if (storage == null)
					storage = MprlModel.StorageManager.StorageManager.Instance.GetStorageByType(storageType);
				return storage;
			}
		}

		public object GetMprlElement(string name)
		{
			bool anyFilter = false;
			foreach (IFilterContext context in FilterContainer)
			{
				anyFilter = true;
				object element = GetMprlElement(context.Filter, name);
				if (element != null)
					return element;
			}

			return anyFilter ? null : GetMprlElement(new MprlFilter(), name);
		}

		public object GetMprlElement(IMprlFilter filter, string name)
		{
			IMprlElementHeader header = Storage.SearchElement(filter, name);
			return header == null ? null : Storage.GetElement(header);
		}
	}
}
