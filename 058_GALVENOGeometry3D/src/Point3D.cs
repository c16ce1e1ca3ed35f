using System;
using System.Diagnostics;
using System.Globalization;
using GALVENO.DataModel;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point in 3D, a model item. Changing a coordinate marks it modified and raises
	/// PropertyChanged, so items built on the point (nodes, points on lines) follow it.
	/// </summary>
	[DebuggerDisplay("[{X}; {Y}; {Z}]")]
	public class Point3D : ElementBase, IPoint3D
	{
		private double x;
		private double y;
		private double z;

		public Point3D()
		{
		}

		public Point3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Copies the coordinates of the given point; the id and name are not copied.
		/// </summary>
		public Point3D(IPoint3D source)
			: this(source.X, source.Y, source.Z)
		{
		}

		public double X
		{
			get { return x; }
			set { if (x != value) { x = value; Modify(); OnPropertyChanged(nameof(X)); } }
		}

		public double Y
		{
			get { return y; }
			set { if (y != value) { y = value; Modify(); OnPropertyChanged(nameof(Y)); } }
		}

		public double Z
		{
			get { return z; }
			set { if (z != value) { z = value; Modify(); OnPropertyChanged(nameof(Z)); } }
		}

		public static Point3D Create(double x, double y, double z)
		{
			return new Point3D(x, y, z);
		}

		/// <summary>A new point at the same place with the same name (not stored, no id).</summary>
		public new Point3D Clone()
		{
			return new Point3D(x, y, z) { Name = Name };
		}

		/// <summary>
		/// True when every coordinate differs by no more than the tolerance.
		/// </summary>
		public bool IsEqualWithTolerance(IPoint3D other, double tolerance)
		{
			return other != null && Math.Abs(x - other.X) <= tolerance && Math.Abs(y - other.Y) <= tolerance && Math.Abs(z - other.Z) <= tolerance;
		}

		/// <summary>Vector from b to a.</summary>
		public static Vector3D operator -(Point3D a, Point3D b)
		{
			return new Vector3D(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Point3D operator +(Point3D a, Vector3D v)
		{
			return new Point3D(a.x + v.DirectionX, a.y + v.DirectionY, a.z + v.DirectionZ);
		}

		public static Point3D operator -(Point3D a, Vector3D v)
		{
			return new Point3D(a.x - v.DirectionX, a.y - v.DirectionY, a.z - v.DirectionZ);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "[{0}; {1}; {2}]", x, y, z);
		}
	}
}
