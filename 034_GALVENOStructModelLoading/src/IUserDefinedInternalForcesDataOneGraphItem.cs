using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Abstract class for graph item
	/// </summary>
	public interface IUserDefinedInternalForcesDataOneGraphItem
	{
		UserDefinedInternalForcesGraphType GraphType { get; }
		double EndPosition { get; set; }
		bool Relative { get; set; }
	}
}
