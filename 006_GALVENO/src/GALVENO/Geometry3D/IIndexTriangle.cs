/*
 * Holds vertex indices for lines and triangles; IndexTriangle reuses IndexLine's two vertices and
 * adds a third, a parent id and boundary ids.
 */
using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	public class IndexTriangle : IndexLine, IIndexTriangle
	{
		public int ParentId { get; set; }

		public HashSet<int> BoundaryIDs { get; set; } = new HashSet<int>();

		public int Vertex3 { get; set; }
	}

	public class IndexLine
	{
		public int Vertex1 { get; set; }
		public int Vertex2 { get; set; }
	}
}
