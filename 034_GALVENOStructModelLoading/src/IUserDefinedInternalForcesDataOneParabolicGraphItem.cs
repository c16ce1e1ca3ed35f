using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of the quadratic changes of the internal forces along length of 1D member.
	/// </summary>
	[Guid("50a9cd66-1e08-4093-904c-fee6e6b5d8ce")]
	public interface IUserDefinedInternalForcesDataOneParabolicGraphItem : IUserDefinedInternalForcesDataOneLinearGraphItem
	{
	}
}
