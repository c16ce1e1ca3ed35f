using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point in 3D. Changing a coordinate raises PropertyChanged, so items built on the point
	/// (nodes, points on lines) follow it.
	/// </summary>
	[DebuggerDisplay("[{X}; {Y}; {Z}]")]
	public class Point3D : IPoint3D, INotifyPropertyChanged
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

		public event PropertyChangedEventHandler PropertyChanged;

		public int Id { get; set; }

		public string Name { get; set; }

		public double X
		{
			get { return x; }
			set { if (x != value) { x = value; OnPropertyChanged(nameof(X)); } }
		}

		public double Y
		{
			get { return y; }
			set { if (y != value) { y = value; OnPropertyChanged(nameof(Y)); } }
		}

		public double Z
		{
			get { return z; }
			set { if (z != value) { z = value; OnPropertyChanged(nameof(Z)); } }
		}

		public static Point3D Create(double x, double y, double z)
		{
			return new Point3D(x, y, z);
		}

		/// <summary>
		/// Marks the point as changed: listeners are told that all its coordinates may differ.
		/// </summary>
		public void Modify()
		{
			OnPropertyChanged(null);
		}

		public Point3D Clone()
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

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
