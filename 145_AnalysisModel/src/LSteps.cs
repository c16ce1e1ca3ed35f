/*
 * Collects a set of distinct positive coefficients and writes them as an LSTEPS card ending in
 * ENDT. Duplicates are judged by a tolerant comparer, so near-equal values count once. AddCoeff
 * refuses values outside the open range 0 to 1e15 and stops accepting once the set is full. ID can
 * only be set and is read only by ToString. An empty set writes nothing.
 */
namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using GALVENO;

    /// <summary>
    /// Array of items (SS406).
    /// </summary>
    public class LSteps : AnalysisElemBase, ILSteps
    {
        /// <summary>
        /// List of items.
        /// </summary>
        private HashSet<double> coeffs;

        /// <summary>
        /// id.
        /// </summary>
        private int id;

        /// <summary>
        /// Initializes a new instance of the <see cref="LSteps"/> class.
        /// </summary>
        public LSteps()
            : base()
        {
            // Equality uses IsEqual's tolerance instead of exact double comparison.
            this.coeffs = new HashSet<double>(new CoeffComparer());
        }

        /// <summary>
        /// Gets values of coefficients.
        /// </summary>
        public IEnumerable<double> Coeffs
        {
            get
            {
                // Enumeration follows the HashSet's own order, which is not guaranteed to be
                // insertion order.
                return this.coeffs;
            }
        }

        /// <inheritdoc />
        public bool IsAnyCoeffs
        {
            get
            {
                return this.coeffs.Any();
            }
        }

        /// <inheritdoc />
        public int ID
        {
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Add coefficients to the array.
        /// </summary>
        /// <param name="coeff">the coeffitient.</param>
        /// <returns>true if the value was added.</returns>
        public bool AddCoeff(double coeff)
        {
            // Zero and negative values are refused, so AddCoeff(0.0) returns false. Values of 1e15
            // or more are refused the same way.
            if (coeff.IsLesserOrEqual(0.0))
            {
                return false;
            }

            if (coeff.IsGreaterOrEqual(1e15))
            {
                return false;
            }

            // The check is Count > 255, so a value can still join while the set holds 255, giving
            // at most 256 values.
            if (this.coeffs.Count > 255)
            {
                return false;
            }

            // Also returns false when an equal value, within tolerance, is already present.
            return this.coeffs.Add(coeff);
        }

        /// <summary>
        /// Removes all items in the list of coefficients.
        /// </summary>
        public void Clear()
        {
            this.coeffs.Clear();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string res = string.Empty;
            if (this.coeffs.Any())
            {
                res = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,-8}{1,-8}",
                    "LSTEPS",
                    this.id);

                // The first line has room for seven values after the name and id fields, and later
                // lines hold eight. For example, 10 values give 7 on line one, then "+", a break
                // and "+", then 3 more before ENDT.
                int cnt = 7;

                foreach (double coeff in this.coeffs)
                {
                    string coeffs = NastranFormat.DoubleToStringFormated(coeff);

                    string resu = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}",
                        coeffs);

                    res += resu;

                    cnt--;
                    if (cnt == 0)
                    {
                        resu = string.Format(
                            CultureInfo.InvariantCulture,
                            "{0,-8}",
                            "+") + "\n" + string.Format(
                            CultureInfo.InvariantCulture,
                            "{0,-8}",
                            "+");

                        res += resu;

                        cnt = 8;
                    }
                }

                // ENDT follows the last value on the same line. When the values have just filled a
                // line, it opens the new continuation line instead.
                string endself = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}",
                        "ENDT");

                res += endself;
            }

            return res;
        }

        /// <summary>
        /// Comparer class.
        /// </summary>
        private class CoeffComparer : IEqualityComparer<double>
        {
            /// <inheritdoc />
            public bool Equals(double x, double y)
            {
                // Values within IsEqual's tolerance count as equal.
                return x.IsEqual(y);
            }

            /// <inheritdoc />
            public int GetHashCode(double obj)
            {
                // Scales by 1e8 and floors, so 0.25 hashes to 25000000.
                return (int)Math.Floor(obj * 1e8);
            }
        }
    }
}
