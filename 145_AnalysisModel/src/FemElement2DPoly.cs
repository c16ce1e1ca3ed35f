/*
 * Holds a polygon shell element: a property id, a grid node id and an ordered list of vertex ids.
 * ToString writes it as a multi-line fixed-width card. The header fields go on the first line. The
 * vertices follow on continuation lines of up to eight ids each, with each line joined to the next
 * by "+" marker fields.
 */
namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// FemElement2DPoly.
    /// </summary>
    [Serializable]
    public class FemElement2DPoly : AnalysisElemBase, IFemElement2DPoly
    {
        /// <summary>
        /// area.
        /// </summary>
        protected double area;

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public int IdPshell { get; set; }

        /// <inheritdoc />
        public int IdGridNode { get; set; }

        /// <summary>
        /// Gets or sets the MCID.
        /// </summary>
        public int Mcid { get; set; }

        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        public double Area
        {
            get
            {
                return this.area;
            }

            set
            {
                this.area = value;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string ss = string.Empty;
            string scid = string.Empty;

            // With no vertices nothing is written at all, not even the header line.
            if (this.Vertices.Count < 1)
            {
                return ss;
            }

            if (this.Mcid > 0)
            {
                scid = string.Format("{0}", this.Mcid);
            }

            ss = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
                "CPOLY2",
                this.ID,
                this.IdPshell,
                this.IdGridNode,
                scid,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                "+");

            ss += "\n";
            ss += string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}",
                "+");
            // Vertices go eight to a line after the leading "+" field. For example, with 10
            // vertices a "+" closes the line after the 8th, a new line opens with "+", and the
            // last 2 ids follow. The (i + 1) < Count test avoids an empty trailing continuation
            // when the count is a multiple of 8.
            for (int i = 0; i < this.Vertices.Count; i++)
            {
                ss += string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}",
                this.Vertices[i]);

                if (((i + 1) % 8 == 0) && ((i + 1) < this.Vertices.Count))
                {
                    // Both placeholders use argument 0, writing the closing "+" field, a line
                    // break, and the opening "+" of the next line.
                    ss += string.Format(CultureInfo.InvariantCulture, "{0,-8}\n{0,-8}", "+", "+");
                }
            }

            return ss;
        }

        /// <summary>
        /// Gets or sets the vertices.
        /// </summary>
        public IList<int> Vertices
        {
            get;
            // Starts as an empty list. ToString reads Count, so it needs Vertices to be non-null.
            set;
        } = new List<int>();
    }
}
