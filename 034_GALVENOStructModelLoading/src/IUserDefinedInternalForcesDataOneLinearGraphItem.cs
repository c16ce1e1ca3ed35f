using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesDataOneLinearGraphItem that its callers use through the interface.
	/// </summary>
	[Guid("d0deab37-be1e-4e49-bd01-eba78bfde512")]
	public interface IUserDefinedInternalForcesDataOneLinearGraphItem : IUserDefinedInternalForcesDataOneGraphItem
	{
	}
}
