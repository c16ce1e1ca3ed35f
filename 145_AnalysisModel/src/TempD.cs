using System;
using System.Globalization;

namespace AnalysisModel
{
    /// <summary>
    /// The initial temperature of the model (TEMPD card), written for a transient temperature
    /// analysis beside TSTEPN5; as there, the second field stays blank.
    /// </summary>
    public class TempD : AnalysisElemBase, ITempD, ICloneable
    {
        public TempD()
        {
            Temperature = 0.0;
        }

        /// <inheritdoc />
        public double Temperature { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}", "TEMPD", string.Empty,
                NastranFormat.DoubleToStringFormated(Temperature));
        }
    }
}
