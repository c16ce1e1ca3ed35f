using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarStirrupPattern that its callers use through the interface.
	/// </summary>
	[Guid("5da4f261-0c96-4efb-a80d-273f533359dd")]
	public interface IRebarStirrupPattern : IRebarPatternBase
	{
	}
}
