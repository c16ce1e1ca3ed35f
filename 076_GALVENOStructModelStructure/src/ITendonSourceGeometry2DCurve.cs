using System.Runtime.InteropServices;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry given by two input curves, one in plan and one in elevation.
	/// </summary>
	[Guid("a323d1f1-7902-43ea-beb3-f181a70a8639")]
	public interface ITendonSourceGeometry2DCurve : ITendonSourceGeometry
	{
		IFergusonCubicPolycurve2D InputCurveXY { get; }
		IFergusonCubicPolycurve2D InputCurveXZ { get; }
	}
}
