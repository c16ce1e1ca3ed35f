using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarSingleGeometry that its callers use through the interface.
	/// </summary>
	public interface IRebarSingleGeometry
	{
		IPolyLine3D GeometryOriginal { get; }
		IPolyLine3D Geometry { get; set; }
	}
}
