using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A settlement of a point support: the displacements and rotations it prescribes.
	/// </summary>
	[Guid("67cb9480-751f-4edb-bfa6-b27d1ed894b2")]
	public interface ISettlement : IModelItem
	{
		IPointSupportNode Support { get; set; }
		double ValueX { get; set; }
		double ValueY { get; set; }
		double ValueZ { get; set; }
		double ValueRx { get; set; }
		double ValueRy { get; set; }
		double ValueRz { get; set; }
	}
}
