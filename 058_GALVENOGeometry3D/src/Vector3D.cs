using System;
using System.Diagnostics;
using System.Globalization;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A direction (free vector) in 3D. Operators: + and - add and subtract, * by a number scales,
	/// * of two vectors is the cross product and | of two vectors is the dot product.
	/// </summary>
	[DebuggerDisplay("({DirectionX}; {DirectionY}; {DirectionZ})")]
	public class Vector3D
	{
		public Vector3D()
		{
		}

		public Vector3D(double directionX, double directionY, double directionZ)
		{
			DirectionX = directionX;
			DirectionY = directionY;
			DirectionZ = directionZ;
		}

		public Vector3D(Vector3D source)
			: this(source.DirectionX, source.DirectionY, source.DirectionZ)
		{
		}

		public double DirectionX { get; set; }

		public double DirectionY { get; set; }

		public double DirectionZ { get; set; }

		/// <summary>Length of the vector.</summary>
		public double Magnitude
		{
			get { return Math.Sqrt(MagnitudeSquared); }
		}

		public double MagnitudeSquared
		{
			get { return DirectionX * DirectionX + DirectionY * DirectionY + DirectionZ * DirectionZ; }
		}

		/// <summary>
		/// A new vector of length 1 in the same direction; a zero vector gives a zero vector.
		/// </summary>
		public Vector3D Normalize
		{
			get
			{
				double m = Magnitude;
				if (m == 0)
				{
					return new Vector3D();
				}

				return new Vector3D(DirectionX / m, DirectionY / m, DirectionZ / m);
			}
		}

		public static double DotProduct(Vector3D a, Vector3D b)
		{
			return a.DirectionX * b.DirectionX + a.DirectionY * b.DirectionY + a.DirectionZ * b.DirectionZ;
		}

		public static Vector3D CrossProduct(Vector3D a, Vector3D b)
		{
			return new Vector3D(
				a.DirectionY * b.DirectionZ - a.DirectionZ * b.DirectionY,
				a.DirectionZ * b.DirectionX - a.DirectionX * b.DirectionZ,
				a.DirectionX * b.DirectionY - a.DirectionY * b.DirectionX);
		}

		/// <summary>
		/// Angle between two vectors in degrees (0 to 180), as the WPF vector gives it.
		/// </summary>
		public static double AngleBetween(Vector3D a, Vector3D b)
		{
			return GeomOperation.GetAngle(a, b) * 180.0 / Math.PI;
		}

		/// <summary>Length of the vector (its Magnitude).</summary>
		public static double operator ~(Vector3D a)
		{
			return a.Magnitude;
		}

		public static Vector3D operator +(Vector3D a, Vector3D b)
		{
			return new Vector3D(a.DirectionX + b.DirectionX, a.DirectionY + b.DirectionY, a.DirectionZ + b.DirectionZ);
		}

		public static Vector3D operator -(Vector3D a, Vector3D b)
		{
			return new Vector3D(a.DirectionX - b.DirectionX, a.DirectionY - b.DirectionY, a.DirectionZ - b.DirectionZ);
		}

		public static Vector3D operator -(Vector3D a)
		{
			return new Vector3D(-a.DirectionX, -a.DirectionY, -a.DirectionZ);
		}

		public static Vector3D operator *(Vector3D a, double k)
		{
			return new Vector3D(a.DirectionX * k, a.DirectionY * k, a.DirectionZ * k);
		}

		public static Vector3D operator *(double k, Vector3D a)
		{
			return a * k;
		}

		public static Vector3D operator /(Vector3D a, double k)
		{
			return new Vector3D(a.DirectionX / k, a.DirectionY / k, a.DirectionZ / k);
		}

		/// <summary>Cross product.</summary>
		public static Vector3D operator *(Vector3D a, Vector3D b)
		{
			return CrossProduct(a, b);
		}

		/// <summary>Dot product.</summary>
		public static double operator |(Vector3D a, Vector3D b)
		{
			return DotProduct(a, b);
		}

		/// <summary>Distance between the end points of the two vectors laid off from one origin.</summary>
		public double DistanceTo(Vector3D other)
		{
			return (this - other).Magnitude;
		}

		/// <summary>The point the vector reaches from the origin (0,0,0).</summary>
		public Point3D ToPoint()
		{
			return new Point3D(DirectionX, DirectionY, DirectionZ);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}; {1}; {2})", DirectionX, DirectionY, DirectionZ);
		}
	}
}
