/*
 * Triangles match when their parent ids, boundary-id sets and all three vertices in stored order
 * agree. The hash XORs the same fields, so matching triangles always hash alike.
 */
using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	public class IIndexTriangleEqualityComparer : IEqualityComparer<IIndexTriangle>
	{
		public bool Equals(IIndexTriangle triangleA, IIndexTriangle triangleB)
		{
			if (triangleA == null && triangleB == null)
			{
				return true;
			}
			if (triangleA == null || triangleB == null)
			{
				return false;
			}
			if (triangleA.ParentId != triangleB.ParentId)
			{
				return false;
			}
			// The set comparison ignores insertion order.
			if (!triangleA.BoundaryIDs.SetEquals(triangleB.BoundaryIDs))
			{
				return false;
			}
			// Vertex order counts: (1,2,3) and (2,3,1) differ here, yet they hash the same because
			// XOR ignores order.
			if (triangleA.Vertex1 != triangleB.Vertex1 ||
				triangleA.Vertex2 != triangleB.Vertex2 ||
				triangleA.Vertex3 != triangleB.Vertex3)
			{
				return false;
			}
			return true;
		}

		public int GetHashCode(IIndexTriangle obj)
		{
			int boundariesHash = 0;
			foreach (var boundary in obj.BoundaryIDs)
			{
				boundariesHash ^= boundary.GetHashCode();
			}
			return obj.ParentId.GetHashCode() ^
				boundariesHash ^
				obj.Vertex1.GetHashCode() ^ obj.Vertex2.GetHashCode() ^ obj.Vertex3.GetHashCode();
		}
	}
}
