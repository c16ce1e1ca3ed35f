using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarSingleSelection that its callers use through the interface.
	/// </summary>
	public interface IRebarSingleSelection
	{
		int Id { get; }
		bool Use { get; }
	}
}
