/*
 * Represents a moment applied at one node, and writes it as a MOMENT bulk-data line of
 * eight-character fields.
 */
using System.Globalization;

namespace AnalysisModel
{
    //******************************************************************* 
    public class MomentInNode : AnalysisElemBase
    {
        public int ID { get; set; }
        public int IdNode { get; set; }
        public double MomentX { get; set; }
        public double MomentY { get; set; }
        public double MomentZ { get; set; }

        //*******************************************************************
        public override string ToString()
        {
            // The fourth and fifth fields are always the literals 0 and 1.0. Each component is
            // turned into signed text by DoubleToStringFormatedPlus, so 1.5 is written as +1.5 and
            // -2.5 as -2.5.
            return string.Format(CultureInfo.InvariantCulture, @"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8:0.000}{6,-8:0.000}{7,-8:0.000}",
                "MOMENT",
                this.ID,
                this.IdNode,
                "0",
                "1.0",
                NastranFormat.DoubleToStringFormatedPlus(MomentX),
                NastranFormat.DoubleToStringFormatedPlus(MomentY),
                NastranFormat.DoubleToStringFormatedPlus(MomentZ));
        }
    }
}
