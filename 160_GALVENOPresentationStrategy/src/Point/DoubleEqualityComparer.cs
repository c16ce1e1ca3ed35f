using System;
using System.Collections.Generic;

namespace GALVENO.PresentationStrategy.Point
{
    /// <summary>
    /// Represent comparer for double test
    /// </summary>
    public class DoubleEqualityComparer : IEqualityComparer<double>
    {
        /// <summary>
        /// Tolerance used for test
        /// </summary>
        public double Tolerance { get; set; }

        /// <inheritdoc/>
        public bool Equals(double x, double y)
        {
            // Values within Tolerance match; this is not transitive, so chained close values can
            // merge in any order.
            return this.Tolerance >= System.Math.Abs(x - y);
        }

        /// <inheritdoc/>
        public int GetHashCode(double obj)
        {
            // A constant hash puts every value in one bucket, so near values are compared with
            // Equals, at quadratic cost.
            return 0;
        }
    }
}
