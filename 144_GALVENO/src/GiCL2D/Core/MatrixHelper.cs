using System.Windows;
using System.Windows.Media.Media3D;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// Points of a plane (x, y with z = 0) taken into space by a plane matrix, and points of space
	/// taken back into a plane or a projection (its x and y).
	/// </summary>
	public static class MatrixHelper
	{
		public static Point3D Transform(Matrix3D plane, Point point)
		{
			return new Point3D(point.X, point.Y, 0.0) * plane;
		}

		/// <summary>The box in space round the rectangle of the plane.</summary>
		public static Rect3D Transform(Matrix3D plane, Rect2D rect)
		{
			var res = Rect3D.Empty;
			foreach (var corner in Corners(rect))
				res.Union(Transform(plane, corner));
			return res;
		}

		public static Point TransformTo2D(this Matrix3D matrix, Point3D point)
		{
			Point3D pt = point * matrix;
			return new Point(pt.X, pt.Y);
		}

		public static Point TransformTo2D(this Matrix3D matrix, Point point)
		{
			return TransformTo2D(matrix, new Point3D(point.X, point.Y, 0.0));
		}

		public static Vector TransformTo2D(this Matrix3D matrix, Vector3D vector)
		{
			Vector3D v = vector * matrix;
			return new Vector(v.X, v.Y);
		}

		/// <summary>The rectangle round the rectangle's corners taken through the matrix.</summary>
		public static Rect2D TransformTo2D(this Matrix3D matrix, Rect2D rect)
		{
			var res = Rect2D.Empty;
			foreach (var corner in Corners(rect))
			{
				Point pt = TransformTo2D(matrix, corner);
				if (res.IsEmpty)
					res = new Rect2D(pt);
				else
					res.Union(pt);
			}
			return res;
		}

		/// <summary>
		/// The coordinate system with its origin at the first point, its x axis towards the second
		/// and its x-y plane through the third: a point of that system times the matrix is the point
		/// in space.
		/// </summary>
		public static Matrix3D ThreePointsMatrix(Point3D origin, Point3D onX, Point3D inPlane)
		{
			Vector3D x = onX - origin;
			x.Normalize();
			Vector3D z = Vector3D.CrossProduct(x, inPlane - origin);
			z.Normalize();
			Vector3D y = Vector3D.CrossProduct(z, x);
			return new Matrix3D(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, origin.X, origin.Y, origin.Z, 1);
		}

		private static Point[] Corners(Rect2D rect)
		{
			return new[] { new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom), new Point(rect.Left, rect.Bottom) };
		}
	}
}
