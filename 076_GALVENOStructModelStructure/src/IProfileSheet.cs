using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Profiled sheet properties. Every setter raises a change notification named after its property,
	/// even when the value is unchanged.
	/// </summary>
	[Guid("981d6f7d-8688-442a-bda4-77d16da93b1b")]
	public interface IProfileSheet : IModelItem
	{
		double Weight { get; set; }
		double YieldStrength { get; set; }
	}
}
