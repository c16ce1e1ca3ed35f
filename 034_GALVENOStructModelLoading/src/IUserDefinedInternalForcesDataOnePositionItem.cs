using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// One Position item (Position, IsRelative, ItemName, Values).
	/// </summary>
	public interface IUserDefinedInternalForcesDataOnePositionItem
	{
		double Position { get; set; }
		bool Relative { get; set; }
		bool OnWholeElement { get; set; }
		double this[ItemName item] { get; }
	}
}
