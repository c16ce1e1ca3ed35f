namespace RFEMSupport
{
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    /// <summary>
    /// Compares doubles within a tolerance, 1E-06 by default.
    /// </summary>
    class PositionComparer : IEqualityComparer<double>
    {
        private double tolerance;

        public PositionComparer(double tolerance)
        {
            this.tolerance = tolerance;
        }

        public PositionComparer()
        {
            this.tolerance = 1E-06;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(double x, double y)
        {
            return GALVENO.Extension.IsEqual(x, y, this.tolerance);
        }

        public virtual int GetHashCode(double obj)
        {
            // Values that are equal within tolerance must share a hash code, and no bucketing
            // keeps neighbours such as 0.9999999 and 1.0000001 together, so all values hash alike.
            return 0;
        }
    }
}
