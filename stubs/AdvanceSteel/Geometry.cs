// Stands in for the geometry types of the outside steel-detailing host's API (AdvanceSteel,
// namespace Autodesk.AdvanceSteel.Geometry): points, vectors and coordinate systems in the host's
// units (millimetres), plane polylines and extents. Computed for real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AdvanceSteel.Geometry
{
	/// <summary>A point in the model (millimetres).</summary>
	public class Point3d : IDisposable
	{
		public double x { get; set; }
		public double y { get; set; }
		public double z { get; set; }

		public Point3d() { }

		public Point3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

		public double DistanceTo(Point3d other) => (this - other).GetLength();

		public bool IsEqualTo(Point3d other) => DistanceTo(other) <= Tol.Default;

		public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Point3d operator +(Point3d a, Vector3d v) => new Point3d(a.x + v.x, a.y + v.y, a.z + v.z);

		public void Dispose() { }

		public override string ToString() => $"({x}, {y}, {z})";
	}

	/// <summary>A vector; Negate and Normalize change this vector and return it, as in the host's API.</summary>
	public class Vector3d : IDisposable
	{
		public double x { get; set; }
		public double y { get; set; }
		public double z { get; set; }

		public Vector3d() { }

		public Vector3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

		public double GetLength() => Math.Sqrt(x * x + y * y + z * z);

		public Vector3d Negate() { x = -x; y = -y; z = -z; return this; }

		public Vector3d Normalize()
		{
			double l = GetLength();
			if (l > 0) { x /= l; y /= l; z /= l; }
			return this;
		}

		public Vector3d CrossProduct(Vector3d v) => new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);

		public double DotProduct(Vector3d v) => x * v.x + y * v.y + z * v.z;

		/// <summary>Same direction and length within the host's tolerance.</summary>
		public bool IsEqualTo(Vector3d v) => Math.Abs(x - v.x) <= 1e-6 && Math.Abs(y - v.y) <= 1e-6 && Math.Abs(z - v.z) <= 1e-6;

		public static Vector3d operator *(Vector3d v, double f) => new Vector3d(v.x * f, v.y * f, v.z * f);

		public static Vector3d operator *(double f, Vector3d v) => v * f;

		public void Dispose() { }
	}

	/// <summary>A plane vector.</summary>
	public class Vector2d : IDisposable
	{
		public double x { get; set; }
		public double y { get; set; }

		public Vector2d() { }

		public Vector2d(double x, double y) { this.x = x; this.y = y; }

		public double GetLength() => Math.Sqrt(x * x + y * y);

		public static Vector2d operator *(double f, Vector2d v) => new Vector2d(v.x * f, v.y * f);

		public void Dispose() { }
	}

	/// <summary>A coordinate system: origin and its three axes.</summary>
	public class Matrix3d : IDisposable
	{
		public Point3d Origin { get; set; } = new Point3d();
		public Vector3d XAxis { get; set; } = new Vector3d(1, 0, 0);
		public Vector3d YAxis { get; set; } = new Vector3d(0, 1, 0);
		public Vector3d ZAxis { get; set; } = new Vector3d(0, 0, 1);

		public Matrix3d() { }

		public Matrix3d(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
		{
			Origin = origin; XAxis = xAxis; YAxis = yAxis; ZAxis = zAxis;
		}

		/// <summary>Gives copies of the origin and the axes.</summary>
		public void GetCoordSystem(out Point3d origin, out Vector3d xAxis, out Vector3d yAxis, out Vector3d zAxis)
		{
			origin = new Point3d(Origin.x, Origin.y, Origin.z);
			xAxis = new Vector3d(XAxis.x, XAxis.y, XAxis.z);
			yAxis = new Vector3d(YAxis.x, YAxis.y, YAxis.z);
			zAxis = new Vector3d(ZAxis.x, ZAxis.y, ZAxis.z);
		}

		/// <summary>The point of this system's local coordinates in the model.</summary>
		public Point3d ToGlobal(Point3d local) => new Point3d(
			Origin.x + XAxis.x * local.x + YAxis.x * local.y + ZAxis.x * local.z,
			Origin.y + XAxis.y * local.x + YAxis.y * local.y + ZAxis.y * local.z,
			Origin.z + XAxis.z * local.x + YAxis.z * local.y + ZAxis.z * local.z);

		/// <summary>The local coordinates of a model point.</summary>
		public Point3d ToLocal(Point3d global)
		{
			var d = global - Origin;
			return new Point3d(d.DotProduct(XAxis), d.DotProduct(YAxis), d.DotProduct(ZAxis));
		}

		public void Dispose() { }
	}

	/// <summary>Tolerance of the geometric comparisons.</summary>
	public class Tol
	{
		internal const double Default = 1e-6;

		public double Value { get; set; } = Default;
	}

	/// <summary>What a polyline knows of one vertex: the arc's centre and radius when the segment from it is an arc.</summary>
	public class PolylineVertexInformation
	{
		public Point3d Center { get; set; }
		public double Radius { get; set; }
	}

	/// <summary>A closed polyline (contour) or a circle.</summary>
	public class Polyline3d : IDisposable
	{
		public Point3d[] Vertices { get; set; } = new Point3d[0];

		public bool IsCircle { get; set; }

		public PolylineVertexInformation[] VertexInformation { get; set; } = new PolylineVertexInformation[0];

		public Polyline3d() { }

		public Polyline3d(IEnumerable<Point3d> vertices) { Vertices = vertices.ToArray(); }

		/// <summary>A circle as the host keeps it: one vertex with its centre and radius.</summary>
		public static Polyline3d Circle(Point3d center, double radius) => new Polyline3d
		{
			IsCircle = true,
			Vertices = new[] { new Point3d(center.x + radius, center.y, center.z) },
			VertexInformation = new[] { new PolylineVertexInformation { Center = center, Radius = radius } }
		};

		/// <summary>The same vertices in the same order, within the tolerance.</summary>
		public bool IsEqualTo(Polyline3d other, Tol tol)
		{
			if (other == null || other.Vertices.Length != Vertices.Length || other.IsCircle != IsCircle)
			{
				return false;
			}

			for (int i = 0; i < Vertices.Length; i++)
			{
				if (Vertices[i].DistanceTo(other.Vertices[i]) > tol.Value)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>Every vertex of the other polyline lies in this one's plane, inside it or on it.</summary>
		public bool IsInside(Polyline3d other)
		{
			if (other == null || Vertices.Length < 3)
			{
				return false;
			}

			// The plane's normal (Newell); the test is made in the plane's projection that keeps most of it.
			double nx = 0, ny = 0, nz = 0;
			for (int i = 0; i < Vertices.Length; i++)
			{
				var a = Vertices[i];
				var b = Vertices[(i + 1) % Vertices.Length];
				nx += (a.y - b.y) * (a.z + b.z);
				ny += (a.z - b.z) * (a.x + b.x);
				nz += (a.x - b.x) * (a.y + b.y);
			}

			var normal = new Vector3d(nx, ny, nz);
			if (normal.GetLength() == 0)
			{
				return false;
			}

			normal.Normalize();
			if (other.Vertices.Any(p => Math.Abs((p - Vertices[0]).DotProduct(normal)) > Tol.Default))
			{
				return false;
			}

			Func<Point3d, Point3d> project;
			if (Math.Abs(normal.z) >= Math.Abs(normal.x) && Math.Abs(normal.z) >= Math.Abs(normal.y))
			{
				project = p => new Point3d(p.x, p.y, 0);
			}
			else if (Math.Abs(normal.y) >= Math.Abs(normal.x))
			{
				project = p => new Point3d(p.x, p.z, 0);
			}
			else
			{
				project = p => new Point3d(p.y, p.z, 0);
			}

			var polygon = Vertices.Select(project).ToArray();
			return other.Vertices.All(p => Contains(polygon, project(p)));
		}

		private static bool Contains(Point3d[] vertices, Point3d p)
		{
			bool inside = false;
			for (int i = 0, j = vertices.Length - 1; i < vertices.Length; j = i++)
			{
				var a = vertices[i];
				var b = vertices[j];
				if (OnSegment(p, a, b))
				{
					return true;
				}

				if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
				{
					inside = !inside;
				}
			}

			return inside;
		}

		private static bool OnSegment(Point3d p, Point3d a, Point3d b)
		{
			double cross = (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);
			if (Math.Abs(cross) > Tol.Default)
			{
				return false;
			}

			return p.x >= Math.Min(a.x, b.x) - Tol.Default && p.x <= Math.Max(a.x, b.x) + Tol.Default
				&& p.y >= Math.Min(a.y, b.y) - Tol.Default && p.y <= Math.Max(a.y, b.y) + Tol.Default;
		}

		public void Dispose() { }
	}

	/// <summary>A box of the model.</summary>
	public class Extents
	{
		public Point3d MinPoint { get; set; } = new Point3d();
		public Point3d MaxPoint { get; set; } = new Point3d();

		public Point3d Center => new Point3d((MinPoint.x + MaxPoint.x) / 2, (MinPoint.y + MaxPoint.y) / 2, (MinPoint.z + MaxPoint.z) / 2);
	}
}

namespace Autodesk.AdvanceSteel.Modeler.BodyContext
{
	/// <summary>Which body of an object is asked for.</summary>
	public enum eBodyContext
	{
		kOriginal,
		kDetailed,
		kNormal,
	}
}
