// Stands in for System.Windows.Media.Media3D.Point3D and Vector3D of the .NET Framework assembly
// PresentationCore (WPF), for running the tests under Mono, which has no WPF. Only the members
// that the project calls; the arithmetic is the ordinary vector algebra.
using System;

namespace System.Windows.Media.Media3D
{
	public struct Point3D : IFormattable
	{
		public Point3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		public static Vector3D Subtract(Point3D a, Point3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

		public static Point3D Add(Point3D p, Vector3D v) => new Point3D(p.X + v.X, p.Y + v.Y, p.Z + v.Z);

		public static Vector3D operator -(Point3D a, Point3D b) => Subtract(a, b);

		public static Point3D operator -(Point3D p, Vector3D v) => new Point3D(p.X - v.X, p.Y - v.Y, p.Z - v.Z);

		public static Point3D operator +(Point3D p, Vector3D v) => Add(p, v);

		public static bool operator ==(Point3D a, Point3D b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

		public static bool operator !=(Point3D a, Point3D b) => !(a == b);

		public static explicit operator Vector3D(Point3D p) => new Vector3D(p.X, p.Y, p.Z);

		public void Offset(double dx, double dy, double dz)
		{
			X += dx;
			Y += dy;
			Z += dz;
		}

		public override bool Equals(object o) => o is Point3D p && this == p;

		public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();

		public override string ToString() => ToString(null, null);

		public string ToString(string format, IFormatProvider provider) => string.Format(provider, "{0},{1},{2}", X, Y, Z);
	}

	public struct Vector3D : IFormattable
	{
		public Vector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		public double LengthSquared => X * X + Y * Y + Z * Z;

		public double Length => Math.Sqrt(LengthSquared);

		public void Normalize()
		{
			var length = Length;
			X /= length;
			Y /= length;
			Z /= length;
		}

		public void Negate()
		{
			X = -X;
			Y = -Y;
			Z = -Z;
		}

		public static double DotProduct(Vector3D a, Vector3D b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

		public static Vector3D CrossProduct(Vector3D a, Vector3D b) =>
			new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

		public static double AngleBetween(Vector3D a, Vector3D b)
		{
			var cos = DotProduct(a, b) / (a.Length * b.Length);
			return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos))) * 180.0 / Math.PI;
		}

		public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

		public static Vector3D operator -(Vector3D a, Vector3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

		public static Vector3D operator -(Vector3D a) => new Vector3D(-a.X, -a.Y, -a.Z);

		public static Vector3D operator *(Vector3D a, double s) => new Vector3D(a.X * s, a.Y * s, a.Z * s);

		public static Vector3D operator *(double s, Vector3D a) => a * s;

		public static Vector3D operator /(Vector3D a, double s) => new Vector3D(a.X / s, a.Y / s, a.Z / s);

		public static Point3D operator +(Vector3D v, Point3D p) => Point3D.Add(p, v);

		public static bool operator ==(Vector3D a, Vector3D b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

		public static bool operator !=(Vector3D a, Vector3D b) => !(a == b);

		public static explicit operator Point3D(Vector3D v) => new Point3D(v.X, v.Y, v.Z);

		public override bool Equals(object o) => o is Vector3D v && this == v;

		public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();

		public override string ToString() => ToString(null, null);

		public string ToString(string format, IFormatProvider provider) => string.Format(provider, "{0},{1},{2}", X, Y, Z);
	}
}
