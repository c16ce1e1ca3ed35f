namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Creates the loading items of a design code (load cases, combination inputs ...) in the
	/// containers of the model.
	/// </summary>
	public interface ILoadingItemFactory
	{
		ILoadCase CreateLoadCase();
		ILoadInPoint CreateLoadInPoint();
		ILoadOnLine CreateLoadOnLine();
		ICombiInput CreateCombiInput();
		IResultClassProviderDictionary CreateResultClassProviderDictionary();
	}
}
