/*
 * Compares surface meshes by list counts first, then position by position across vertices,
 * triangles and base triangles, using the point and triangle comparers. The hash XORs every
 * element hash of the three lists. It ignores order while equality does not, but equal meshes
 * still hash alike.
 */
using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	public class ISurfaceMeshEqualityComparer : IEqualityComparer<ISurfaceMesh>
	{
		public bool Equals(ISurfaceMesh meshA, ISurfaceMesh meshB)
		{
			IPointEqualityComparer pointComparer = new IPointEqualityComparer();
			IIndexTriangleEqualityComparer triangleComparer = new IIndexTriangleEqualityComparer();

			// The count checks come first so that the indexed loops below never read past the end
			// of the shorter list.
			if (meshA.Vertices.Count != meshB.Vertices.Count)
			{
				return false;
			}

			if (meshA.Triangles.Count != meshB.Triangles.Count)
			{
				return false;
			}

			if (meshA.BaseTriangles.Count != meshB.BaseTriangles.Count)
			{
				return false;
			}

			// Element i of one mesh is matched only against element i of the other, so the same
			// vertices in another order make the meshes unequal.
			for (int i = 0; i < meshA.Vertices.Count; i++)
			{
				if (!pointComparer.Equals(meshA.Vertices[i], meshB.Vertices[i]))
				{
					return false;
				}
			}

			for (int i = 0; i < meshA.Triangles.Count; i++)
			{
				if (!triangleComparer.Equals(meshA.Triangles[i], meshB.Triangles[i]))
				{
					return false;
				}
			}

			for (int i = 0; i < meshA.BaseTriangles.Count; i++)
			{
				if (!triangleComparer.Equals(meshA.BaseTriangles[i], meshB.BaseTriangles[i]))
				{
					return false;
				}
			}
			return true;
		}

		public int GetHashCode(ISurfaceMesh obj)
		{
            IIndexTriangleEqualityComparer triangleComparer = new IIndexTriangleEqualityComparer();
			IPointEqualityComparer pointComparer = new IPointEqualityComparer();

            // Each list is folded on its own and the three results are XORed. A repeated element
            // cancels itself: vertices [P, P] contribute 0.
            int verticesHash = 0;
            int trianglesHash = 0;
            int baseTrianglesHash = 0;
            foreach (var v in obj.Vertices)
            {
                verticesHash ^= pointComparer.GetHashCode(v);
            }
            foreach (var t in obj.Triangles)
            {
                trianglesHash ^= triangleComparer.GetHashCode(t);
            }
            foreach (var b in obj.BaseTriangles)
            {
                baseTrianglesHash ^= triangleComparer.GetHashCode(b);
            }

            return verticesHash ^ trianglesHash ^ baseTrianglesHash;
        }
	}
}
