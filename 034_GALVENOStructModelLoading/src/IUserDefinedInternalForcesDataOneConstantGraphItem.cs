using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of the constant internal forces along length of 1D member.
	/// </summary>
	[Guid("a4adbd6f-8cbf-4999-aa52-95c9e2a75f2e")]
	public interface IUserDefinedInternalForcesDataOneConstantGraphItem : IUserDefinedInternalForcesDataOneGraphItem
	{
		double Force { get; set; }
	}
}
