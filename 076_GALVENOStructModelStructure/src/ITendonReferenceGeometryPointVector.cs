using System.Runtime.InteropServices;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon reference geometry given by a point and a direction vector.
	/// </summary>
	[Guid("d3a50612-62a5-488c-82ed-d778327da1a6")]
	public interface ITendonReferenceGeometryPointVector : ITendonReferenceGeometry
	{
		IPoint3D Point { get; set; }
		Vector3D Vector { get; set; }
	}
}
