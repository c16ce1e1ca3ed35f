using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The geometry of a single bar in a section.
	/// </summary>
	public interface IRebarSingleGeometry
	{
		IPolyLine3D GeometryOriginal { get; }
		IPolyLine3D Geometry { get; set; }
	}
}
