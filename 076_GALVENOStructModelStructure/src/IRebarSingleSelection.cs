using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Marks whether the single bar with this Id is used in a pattern. Use starts as false.
	/// </summary>
	public interface IRebarSingleSelection
	{
		int Id { get; }
		bool Use { get; }
	}
}
