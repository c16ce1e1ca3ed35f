using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Loading items of the European code set: each new item is put in the container of its
	/// interface and numbered there (without a storage the items are only numbered).
	/// </summary>
	public class LoadingItemFactoryEC : ModelItemFactoryBase, ILoadingItemFactory
	{
		private int lastLoadCaseId;
		private int lastCombiInputId;
		private int lastLoadInPointId;
		private int lastLoadOnLineId;
		private int lastResultClassProviderId;

		public LoadingItemFactoryEC(IContainerStorage containerStorage) : base(containerStorage)
		{
		}

		public ILoadCase CreateLoadCase()
		{
			ILoadCase loadCase = CreatePersistentObj<LoadCase, ILoadCase>(ref lastLoadCaseId);
			loadCase.Id = lastLoadCaseId;
			return loadCase;
		}

		public ILoadInPoint CreateLoadInPoint()
		{
			ILoadInPoint load = CreatePersistentObj<LoadInPoint, ILoadInPoint>(ref lastLoadInPointId);
			load.Id = lastLoadInPointId;
			return load;
		}

		public ILoadOnLine CreateLoadOnLine()
		{
			ILoadOnLine load = CreatePersistentObj<LoadOnLine, ILoadOnLine>(ref lastLoadOnLineId);
			load.Id = lastLoadOnLineId;
			return load;
		}

		public ICombiInput CreateCombiInput()
		{
			ICombiInput combiInput = CreatePersistentObj<CombiInput, ICombiInput>(ref lastCombiInputId);
			combiInput.Id = lastCombiInputId;
			return combiInput;
		}

		public IResultClassProviderDictionary CreateResultClassProviderDictionary()
		{
			IResultClassProviderDictionary dictionary = CreatePersistentObj<ResultClassProviderDictionary, IResultClassProviderDictionary>(ref lastResultClassProviderId);
			dictionary.Id = lastResultClassProviderId;
			return dictionary;
		}
	}
}
