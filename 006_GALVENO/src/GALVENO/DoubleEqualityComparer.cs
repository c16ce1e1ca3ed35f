using System;
using System.Collections.Generic;

namespace GALVENO
{
	/// <summary>
    /// Defines methods to support the comparison of doubles for equality with given tolerance.
	/// </summary>
    public class DoubleEqualityComparer : IEqualityComparer<double>
	{
		/// <summary>
		/// Default tolerance 1e-9 applies when none is given.
		/// </summary>
		private double tolerance = 1e-9;


        public DoubleEqualityComparer() { }

        public DoubleEqualityComparer(double tolerance)
        {
            this.tolerance = tolerance;
        }


        /// <summary>
		/// Sets the tolerance for double comparisons.
		/// </summary>
		public double Tolerance
		{
			set
			{
				this.tolerance = value;
			}
		}

		public bool Equals(double x, double y)
		{
			return x.IsEqual(y, tolerance);
		}

		public int GetHashCode(double obj)
		{
			// Values within tolerance of each other must hash alike, and tolerance equality
			// is not transitive, so every value shares one hash code.
			return 0;
		}
	}
}
