using System;
using System.Collections.Generic;

namespace GALVENO
{
	/// <summary>
    /// Class that can compare two doubles
	/// </summary>
    public class DoubleComparer : IComparer<double>
	{
		public DoubleComparer() {}

        public DoubleComparer(double tolerance)
        {
            this.Tolerance = tolerance;
        }

        #region IComparer<double> Members

		/// <summary>
		/// Gets or sets the tolerance.
		/// </summary>
		/// <value>The tolerance.</value>
        public double Tolerance { get; set; }

		/// <summary>
		/// Compares two doubles.
		/// </summary>
		/// <param name="x">The first double.</param>
		/// <param name="y">The second double.</param>
		/// <returns>From <see cref="Comparer&lt;T&gt;.Compare(T,T)"/></returns>
        public int Compare(double x, double y)
        {
			// Values within the tolerance sort as equal; all others use the plain double order.
			if (!x.IsEqual(y, this.Tolerance))
				return x.CompareTo(y);

        	// Near-equal values give 0, so the order between such items is left to the sort
        	// method.
        	return 0;
        }

        #endregion
    }	
}
