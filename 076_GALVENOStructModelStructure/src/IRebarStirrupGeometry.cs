using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarStirrupGeometry that its callers use through the interface.
	/// </summary>
	public interface IRebarStirrupGeometry
	{
		IPolyLine3D GeometryOriginal { get; }
		IPolyLine3D Geometry { get; set; }
		IMatrix44 CoordinateSystem { get; set; }
	}
}
