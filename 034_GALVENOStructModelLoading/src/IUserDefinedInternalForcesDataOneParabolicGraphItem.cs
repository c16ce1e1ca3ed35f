using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesDataOneParabolicGraphItem that its callers use through the interface.
	/// </summary>
	[Guid("50a9cd66-1e08-4093-904c-fee6e6b5d8ce")]
	public interface IUserDefinedInternalForcesDataOneParabolicGraphItem : IUserDefinedInternalForcesDataOneLinearGraphItem
	{
	}
}
