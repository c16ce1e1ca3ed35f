using System.Collections.Generic;
using WM = System.Windows.Media.Media3D;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A triangle of a surface mesh given by the indices of its vertices, the id of the item it
	/// belongs to and the ids of the boundaries it touches.
	/// </summary>
	public interface IIndexTriangle
	{
		int ParentId { get; set; }

		HashSet<int> BoundaryIDs { get; set; }

		int Vertex1 { get; set; }

		int Vertex2 { get; set; }

		int Vertex3 { get; set; }
	}

	/// <summary>
	/// A surface of triangles over a list of vertices.
	/// </summary>
	public interface ISurfaceMesh
	{
		IList<IPoint3D> Vertices { get; }

		IList<IIndexTriangle> Triangles { get; }

		/// <summary>The triangles of the surface before it was refined.</summary>
		IList<IIndexTriangle> BaseTriangles { get; }
	}

	/// <summary>
	/// A polygon of WPF 3D points.
	/// </summary>
	public interface IPolygon3D : IList<WM.Point3D>
	{
	}
}
