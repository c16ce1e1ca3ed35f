using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of the linear changes of the internal forces along length of 1D member.
	/// </summary>
	[Guid("d0deab37-be1e-4e49-bd01-eba78bfde512")]
	public interface IUserDefinedInternalForcesDataOneLinearGraphItem : IUserDefinedInternalForcesDataOneGraphItem
	{
	}
}
