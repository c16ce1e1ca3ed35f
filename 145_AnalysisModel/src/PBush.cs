/*
 * Holds a PBUSH property, an ID and six stiffness values K1 to K6, and writes them as one PBUSH
 * line with a K marker before the six values. The array always has length 6 and the indexer
 * reaches it directly, so an index outside 0 to 5 throws IndexOutOfRangeException. The copy
 * constructor copies the array, so the copy and its source do not share stiffness values.
 */
using System;
using System.Globalization;

namespace AnalysisModel
{
    [Serializable]
    public class PBush : AnalysisElemBase, IPBush
    {
        #region Fields

        private int id;
        double[] k;  // stiffness  K1 .. K6
        #endregion

        #region Constructors
        public PBush()
        {
            this.id = 0;
            this.k = new double[6];
            for (int i = 0; i < 6; i++)
            {
                this.k[i] = 0;
            }
        }

        public PBush(PBush src)
        {
            this.id = src.id;
            this.k = new double[6];
            Array.Copy(src.k, this.k, 6);
        }
        #endregion Constructors

        #region Properties

        public int ID
        {
            set { this.id = value; }
            get { return this.id; }
        }

        public double this[int inx]
        {
            set
            {
                this.k[inx] = value;
            }
            get
            {
                return this.k[inx];
            }
        }
      
        #endregion Properties

        #region Methods

        public override string ToString()
        {
            string k1str = this.ValueToString(this.k[0]);
            string k2str = this.ValueToString(this.k[1]);
            string k3str = this.ValueToString(this.k[2]);
            string k4str = this.ValueToString(this.k[3]);
            string k5str = this.ValueToString(this.k[4]);
            string k6str = this.ValueToString(this.k[5]);

            // The trailing empty argument fills a tenth, blank field.
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "PBUSH", this.ID, "K", k1str, k2str, k3str, k4str, k5str, k6str, "");
        }

        /// <summary>
        /// Infinite or NaN values become an empty field instead of a number, so none of the six
        /// stiffness fields ever carries them; 0 is still passed on to DoubleToStringFormated.
        /// </summary>
        private string ValueToString(double val)
        {
            if (!double.IsInfinity(val) && !double.IsNaN(val))
            {
                return NastranFormat.DoubleToStringFormated(val);
            }

            return string.Empty;
        }

     
        #endregion Methods
    }
}
