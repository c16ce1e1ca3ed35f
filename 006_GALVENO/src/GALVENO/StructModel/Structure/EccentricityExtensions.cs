namespace GALVENO.StructModel.Structure
{
    using GALVENO.DataModel;
    using PrideZa.BasicTypes;
  
	/// <summary>
    /// Eccentricity extensions
    /// </summary>
    public static class EccentricityExtensions
    {
        /// <summary>
        /// Tests if eccentricity is Zero
        /// </summary>
        /// <returns>True if eccentricity is zero</returns>
        public static bool IsZero(this IEccentricity eccentricity)
        {
            // A missing eccentricity counts as zero offset.
            if (eccentricity == null)
            {
                return true;
            }

            // The fixed tolerance of 1e-09 is tighter than the default of 1e-06 used by EqualsTo.
            return eccentricity.X.IsZero(1e-09) && eccentricity.Y.IsZero(1e-09) && eccentricity.Z.IsZero(1e-09);
        }

        /// <summary>
        /// Tests if eccentricities are equal
        /// </summary>
        /// <param name="first">First.</param>
        /// <param name="second">Second.</param>
        /// <param name="precision"> Precision in</param>
        /// <returns>Returns True if eccentricities are equal</returns>
        public static bool EqualsTo(this IEccentricity first, IEccentricity second, double precision = 1e-06)
        {
            // Two nulls are equal, but null is not equal to a zero eccentricity, unlike IsZero.
            if (first == null && second == null)
            {
                return true;
            }

            if (first == null || second == null)
            {
                return false;
            }

            return first.X.IsEqual(second.X, precision) && first.Y.IsEqual(second.Y, precision) && first.Z.IsEqual(second.Z, precision);
        }
    }
}
