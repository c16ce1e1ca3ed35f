using System;
using System.Globalization;

using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Topology
{
	/// <summary>
	/// Comparisons with tolerance and orderings used when the connection topology is built.
	/// </summary>
	public static class ConnectionTopologyTools
	{
		/// <summary>True when |value| is within the tolerance.</summary>
		public static bool IsZero(double value, double tolerance)
		{
			return Math.Abs(value) <= tolerance;
		}

		/// <summary>True when value and reference differ by no more than the tolerance.</summary>
		public static bool IsZero(double value, double reference, double tolerance)
		{
			return Math.Abs(value - reference) <= tolerance;
		}

		/// <summary>True when value is below reference by more than the tolerance.</summary>
		public static bool IsSmaller(double value, double reference, double tolerance)
		{
			return value < reference - tolerance;
		}

		/// <summary>True when value is above reference by more than the tolerance.</summary>
		public static bool IsBigger(double value, double reference, double tolerance)
		{
			return value > reference + tolerance;
		}

		/// <summary>True when value is above reference by more than the tolerance.</summary>
		public static bool IsGreater(double value, double reference, double tolerance)
		{
			return IsBigger(value, reference, tolerance);
		}

		/// <summary>True when value is below reference by more than the tolerance.</summary>
		public static bool IsLess(double value, double reference, double tolerance)
		{
			return IsSmaller(value, reference, tolerance);
		}

		/// <summary>Orders members of a plane by their angle, smallest first.</summary>
		public static int CompareTopologicalMemberByAngle(ITopologicalMember member1, ITopologicalMember member2)
		{
			return member1.Angle.CompareTo(member2.Angle);
		}

		/// <summary>Orders the planes of a joint by their roll about the main member, smallest first.</summary>
		public static int CompareMembersInPlane(IMembersInPlane plane1, IMembersInPlane plane2)
		{
			return plane1.Angle.CompareTo(plane2.Angle);
		}

		/// <summary>The components of a vector rounded to the given digits, "x; y; z".</summary>
		public static string VectorToString(Vector3D vector, int digits)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}; {1}; {2}", Math.Round(vector.X, digits), Math.Round(vector.Y, digits), Math.Round(vector.Z, digits));
		}

		/// <summary>
		/// Angles of the polar coordinate system whose X axis is the direction given: the global
		/// system turned about global Y by angleUp and then about global Z by angleZero.
		/// </summary>
		public static void GetPolarCSAngles(this Vector3D direction, out double angleZero, out double angleUp)
		{
			angleZero = Math.Atan2(direction.Y, direction.X);
			angleUp = -Math.Atan2(direction.Z, Math.Sqrt((direction.X * direction.X) + (direction.Y * direction.Y)));
		}
	}
}
