using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry given by two polygons, one in plan and one in elevation.
	/// </summary>
	[Guid("57460f81-deb2-4245-a927-3cae837e7fab")]
	public interface ITendonSourceGeometry2DPolygons : ITendonSourceGeometry
	{
		ITendonSourceGeometryPolygon PolygonXY { get; }
		ITendonSourceGeometryPolygon PolygonXZ { get; }
		bool CreateFromPolygon(IList<GALVENO.Geometry3D.IPoint3D> polygon, VerticalDistanceFrom defaultVerticalDistanceFrom);
	}
}
