namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The three components of a load (a force or a moment) at a point of a line load.
	/// </summary>
	public class LoadImpulse
	{
		public LoadImpulse()
		{
		}

		public LoadImpulse(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }

		/// <summary>
		/// Length of the impulse vector.
		/// </summary>
		public double Magnitude => System.Math.Sqrt(X * X + Y * Y + Z * Z);

		public static LoadImpulse operator +(LoadImpulse a, LoadImpulse b)
		{
			return new LoadImpulse(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		}

		public static LoadImpulse operator *(LoadImpulse a, double k)
		{
			return new LoadImpulse(a.X * k, a.Y * k, a.Z * k);
		}

		public static LoadImpulse operator -(LoadImpulse a, LoadImpulse b)
		{
			return new LoadImpulse(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		}

		public static LoadImpulse operator /(LoadImpulse a, double k)
		{
			return new LoadImpulse(a.X / k, a.Y / k, a.Z / k);
		}

		/// <summary>
		/// The component <paramref name="i"/>: 0 X, 1 Y, 2 Z.
		/// </summary>
		public double GetImpulse(int i)
		{
			switch (i)
			{
				case 0:
					return X;
				case 1:
					return Y;
				case 2:
					return Z;
				default:
					throw new System.ArgumentOutOfRangeException(nameof(i));
			}
		}
	}
}
