namespace AnalysisModel
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Force in node.
    /// </summary>
    public class ForceInNode : ICloneable
    {
        /// <summary>
        /// Gets or sets the Id of the force.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the Id of the node.
        /// </summary>
        public int IdNode { get; set; }

        /// <summary>
        /// Gets or sets the force in X.
        /// </summary>
        public double ForceX { get; set; }

        /// <summary>
        /// Gets or sets the force in Y.
        /// </summary>
        public double ForceY { get; set; }

        /// <summary>
        /// Gets or sets the force in Z.
        /// </summary>
        public double ForceZ { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // The coordinate system field is fixed at "0" and the scale factor at "1.", so the
            // three components are the full force in the basic system. The components are strings
            // when they reach this point, so the ":0.000" specifiers have no effect.
            string strInput = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8:0.000}{6,-8:0.000}{7,-8:0.000}",
                "FORCE",
                this.ID,
                this.IdNode,
                "0",
                "1.",
                NastranFormat.DoubleToStringFormatedPlus(this.ForceX),
                NastranFormat.DoubleToStringFormatedPlus(this.ForceY),
                NastranFormat.DoubleToStringFormatedPlus(this.ForceZ));

            return strInput;
        }

        /// <summary>
        /// Return true if the impulse is valid.
        /// </summary>
        /// <param name="limit">Tolerance for a zero component.</param>
        /// <returns>Valid impulse.</returns>
        public bool IsValidImpuls(double limit = 0.01)
        {
            // Any NaN component makes the force invalid, even when another component is non-zero.
            if (double.IsNaN(this.ForceX) || double.IsNaN(this.ForceY) || double.IsNaN(this.ForceZ))
                return false;

            // The force is valid when at least one component exceeds the tolerance. A force with
            // every component near zero is rejected.
            return this.IsValidImpulseValue(this.ForceX, limit) || this.IsValidImpulseValue(this.ForceY, limit) || this.IsValidImpulseValue(this.ForceZ, limit);
        }

        private bool IsValidImpulseValue(double val, double limit)
        {
            return !GALVENO.Extension.IsZero(val, limit);
        }

        /// <inheritdoc />
        public object Clone()
        {
            // All fields are value types, so a shallow copy is enough to give an independent copy.
            return this.MemberwiseClone();
        }
    }
}
