using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesDataOnePositionItem that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForcesDataOnePositionItem
	{
		double Position { get; set; }
		bool Relative { get; set; }
		bool OnWholeElement { get; set; }
	}
}
