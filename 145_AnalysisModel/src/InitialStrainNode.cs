namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// The initial strain applied to node.
    /// </summary>
    public class InitialStrainNode : AnalysisElemBase
    {
        /// <summary>
        /// Gets or sets id of element.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets id of node.
        /// </summary>
        public int NodeId { get; set; }

        /// <summary>
        /// Gets or sets value of initial strain.
        /// </summary>
        public double Value { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // The single strain value is written in the TEMP card's temperature field, after the
            // set id and node id.
            string vstr = NastranFormat.DoubleToStringFormated(this.Value);
            string ostr = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}",
                "TEMP",
                this.ID,
                this.NodeId,
                vstr);

            return ostr;
        }
    }
}
