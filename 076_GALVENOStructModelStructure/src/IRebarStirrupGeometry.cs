using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The geometry of a stirrup in a section.
	/// </summary>
	public interface IRebarStirrupGeometry
	{
		IPolyLine3D GeometryOriginal { get; }
		IPolyLine3D Geometry { get; set; }
		IMatrix44 CoordinateSystem { get; set; }
	}
}
