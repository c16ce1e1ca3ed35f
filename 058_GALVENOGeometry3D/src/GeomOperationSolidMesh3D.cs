using System;
using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Solids bounded by triangle meshes: ray tests for inside and outside, and points on the
	/// surface.
	/// </summary>
	public static class GeomOperationSolidMesh3D
	{
		/// <summary>
		/// Casts a ray from the point along the direction and counts the triangles it crosses
		/// (hits at one place, as at an edge shared by two triangles, count once): an odd count
		/// means inside.
		/// </summary>
		public static bool IsInsideMesh(IList<ISurfaceMesh> surfaceMeshes, IPoint3D point, Vector3D direction, double tolerance, double determinantTolerance)
		{
			IList<IPoint3D> intersections;
			return IsInsideMesh(surfaceMeshes, point, direction, out intersections, tolerance, determinantTolerance);
		}

		/// <summary>
		/// The same, giving the places where the ray crosses the surface, nearest first.
		/// </summary>
		public static bool IsInsideMesh(IList<ISurfaceMesh> surfaceMeshes, IPoint3D point, Vector3D direction, out IList<IPoint3D> intersections, double tolerance, double determinantTolerance)
		{
			var hits = new List<Tuple<double, IPoint3D>>();
			var d = direction.Normalize;
			foreach (var mesh in surfaceMeshes)
			{
				foreach (var triangle in mesh.Triangles)
				{
					double t;
					if (RayTriangle(point, d, mesh.Vertices[triangle.Vertex1], mesh.Vertices[triangle.Vertex2], mesh.Vertices[triangle.Vertex3], determinantTolerance, out t) && t > tolerance)
					{
						var hit = GeomOperation.Add(point, d * t);
						if (!hits.Exists(h => GeomOperation.Distance(h.Item2, hit) <= tolerance))
						{
							hits.Add(Tuple.Create(t, hit));
						}
					}
				}
			}

			hits.Sort((a, b) => a.Item1.CompareTo(b.Item1));
			intersections = hits.ConvertAll(h => h.Item2);
			return hits.Count % 2 == 1;
		}

		/// <summary>True when the point lies on a triangle of the mesh within the tolerance.</summary>
		public static bool IsPointOnSurfaceMesh(ISurfaceMesh mesh, IPoint3D point, double tolerance)
		{
			foreach (var triangle in mesh.Triangles)
			{
				if (DistanceToTriangle(point, mesh.Vertices[triangle.Vertex1], mesh.Vertices[triangle.Vertex2], mesh.Vertices[triangle.Vertex3]) <= tolerance)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Möller–Trumbore: the ray parameter t of the crossing with the triangle (edges
		/// included); false when the ray is parallel (|det| below the tolerance) or misses.
		/// </summary>
		private static bool RayTriangle(IPoint3D origin, Vector3D d, IPoint3D a, IPoint3D b, IPoint3D c, double determinantTolerance, out double t)
		{
			t = 0;
			var e1 = GeomOperation.Subtract(b, a);
			var e2 = GeomOperation.Subtract(c, a);
			var p = d * e2;
			double det = Vector3D.DotProduct(e1, p);
			if (Math.Abs(det) < determinantTolerance)
			{
				return false;
			}

			var s = GeomOperation.Subtract(origin, a);
			double u = Vector3D.DotProduct(s, p) / det;
			if (u < -1e-12 || u > 1 + 1e-12)
			{
				return false;
			}

			var q = s * e1;
			double v = Vector3D.DotProduct(d, q) / det;
			if (v < -1e-12 || u + v > 1 + 1e-12)
			{
				return false;
			}

			t = Vector3D.DotProduct(e2, q) / det;
			return true;
		}

		private static double DistanceToTriangle(IPoint3D p, IPoint3D a, IPoint3D b, IPoint3D c)
		{
			var n = GeomOperation.Subtract(b, a) * GeomOperation.Subtract(c, a);
			if (n.Magnitude > 0)
			{
				// The foot of the perpendicular, when it falls inside the triangle.
				n = n.Normalize;
				double h = Vector3D.DotProduct(GeomOperation.Subtract(p, a), n);
				var foot = GeomOperation.Add(p, n * -h);
				if (SameSide(foot, a, b, c, n) && SameSide(foot, b, c, a, n) && SameSide(foot, c, a, b, n))
				{
					return Math.Abs(h);
				}
			}

			return Math.Min(SegmentDistance(p, a, b), Math.Min(SegmentDistance(p, b, c), SegmentDistance(p, c, a)));
		}

		private static bool SameSide(IPoint3D p, IPoint3D a, IPoint3D b, IPoint3D c, Vector3D n)
		{
			var ab = GeomOperation.Subtract(b, a);
			return Vector3D.DotProduct(ab * GeomOperation.Subtract(p, a), n) >= 0 == (Vector3D.DotProduct(ab * GeomOperation.Subtract(c, a), n) >= 0);
		}

		private static double SegmentDistance(IPoint3D p, IPoint3D a, IPoint3D b)
		{
			var ab = GeomOperation.Subtract(b, a);
			double l2 = ab.MagnitudeSquared;
			double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, Vector3D.DotProduct(GeomOperation.Subtract(p, a), ab) / l2));
			return GeomOperation.Distance(p, GeomOperation.GetLinearPoint(a, b, t));
		}
	}
}
