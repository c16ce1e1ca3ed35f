using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesDataOneGraphItem that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForcesDataOneGraphItem
	{
		UserDefinedInternalForcesGraphType GraphType { get; }
		double EndPosition { get; set; }
		bool Relative { get; set; }
	}
}
