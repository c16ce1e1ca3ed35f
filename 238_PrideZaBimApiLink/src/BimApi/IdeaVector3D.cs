using System;

namespace PrideZa.BimApi
{
	/// <summary>
	/// Vector or point in the global coordinate system of the other program's model (metres).
	/// </summary>
	public class IdeaVector3D : IEquatable<IdeaVector3D>
	{
		public IdeaVector3D()
		{
		}

		public IdeaVector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		public bool Equals(IdeaVector3D other)
		{
			return other != null && X == other.X && Y == other.Y && Z == other.Z;
		}

		public override bool Equals(object obj) => Equals(obj as IdeaVector3D);

		public override int GetHashCode()
		{
			unchecked
			{
				return ((X.GetHashCode() * 397) ^ Y.GetHashCode()) * 397 ^ Z.GetHashCode();
			}
		}

		public override string ToString() => $"({X}, {Y}, {Z})";
	}
}
