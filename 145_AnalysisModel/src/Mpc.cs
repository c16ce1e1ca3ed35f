/*
 * Builds one multiple point constraint from terms of grid point, component and coefficient. It
 * writes them as an MPC bulk-data line that wraps onto a continuation line after every two terms.
 */
using System.Collections.Generic;
using GALVENO.DataModel;
using System.Globalization;

namespace AnalysisModel
{
    /// <summary>
    /// Multiple point constraint.
    /// </summary>
    public class Mpc : AnalysisElemBase, IMpc
    {
        /// <summary>
        /// The three lists are parallel: index i in each describes one term. ToString relies on
        /// them having equal length, which AddPointConstrain keeps by appending to all three
        /// together.
        /// </summary>
        private int id;
        private IList<int> gridPoints;
        private IList<int> components;
        private IList<double> atrans;

        //*******************************************************************
        public Mpc()
            : base()
        {
            this.gridPoints = new List<int>();
            this.components = new List<int>();
            this.atrans = new List<double>();
        }

        //*******************************************************************
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        //*******************************************************************
        /// <summary>
        /// Grid points
        /// </summary>
        public IList<int> GridPoints
        {
            get
            {
                return this.gridPoints;
            }
        }

        //*******************************************************************
        public void AddPointConstrain(int gridPoint, int component, double atran)
        {
            // Adding through the list returned by GridPoints alone would break this alignment, and
            // ToString would then index past the end of the other two lists.
            this.gridPoints.Add(gridPoint);
            this.components.Add(component);
            this.atrans.Add(atran);
        }

        //*******************************************************************
        public override string ToString()
        {
            // With no terms, the result holds only the MPC and ID fields.
            string ret = string.Format(CultureInfo.InvariantCulture, @"{0,-8}{1,-8}", "MPC", this.ID);
            for (int i = 0; i < this.gridPoints.Count; i++)
            {
                int grid = this.gridPoints[i];
                int comp = this.components[i];
                string atran = NastranFormat.DoubleToStringFormated(this.atrans[i]);
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}", grid);
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}", comp);
                ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8:0.000}", atran);
                // A continuation is added after the second, fourth and later even terms, but never
                // after the last one. With three terms, the first line holds MPC, the ID, two
                // terms, a blank field and +. The next line starts with + and a blank field, then
                // the third term.
                if ((i + 1) % 2 == 0 && i < this.gridPoints.Count - 1)
                {
                    // The blank field and + close the current line. The + and blank field after
                    // the line break open the continuation line.
                    ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}{1,-8}" + "\n", string.Empty, "+");
                    ret += string.Format(CultureInfo.InvariantCulture, @"{0,-8}{1,-8}", "+", string.Empty);
                }
            }

            return ret;
        }
    }
}
