using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Results of a combination input (a model item standing for the combination's results).
	/// </summary>
	public interface ICombiResult : IModelItem
	{
		ICombiInput CombiInput { get; }
	}
}
