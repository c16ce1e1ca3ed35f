namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// The last Load card for LC.
    /// </summary>
    public class LoadGravity : AnalysisElemBase
    {
        /// <summary>
        /// Gets or sets id of load.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets acceleration of gravity.
        /// </summary>
        public double Acceleration { get; set; }

        /// <summary>
        /// Gets or sets vector X.
        /// </summary>
        public double GlobalVecX { get; set; }

        /// <summary>
        /// Gets or sets vector Y.
        /// </summary>
        public double GlobalVecY { get; set; }

        /// <summary>
        /// Gets or sets vector Z.
        /// </summary>
        public double GlobalVecZ { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            string accs = NastranFormat.DoubleToString(this.Acceleration);
            string vecxs = NastranFormat.DoubleToString(this.GlobalVecX);
            string vecys = NastranFormat.DoubleToString(this.GlobalVecY);
            string veczs = NastranFormat.DoubleToString(this.GlobalVecZ);

            // The coordinate system is fixed at "0" in the third field, and the last field is
            // written as "0".
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}",
                "GRAV",
                this.ID,
                "0",
                accs,
                vecxs,
                vecys,
                veczs,
                "0");
        }
    }
}
