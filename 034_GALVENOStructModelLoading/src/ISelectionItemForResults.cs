using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load case or a combination input selected in a result class.
	/// </summary>
	public interface ISelectionItemForResults
	{
		IModelItem LoadItem { get; set; }
	}
}
