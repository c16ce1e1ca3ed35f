namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// material 30.
    /// </summary>
    public class Material30 : AnalysisElemBase, IMaterial30
    {
        /// <summary>
        /// Mat id.
        /// </summary>
        private int mid;

        /// <summary>
        /// modulus of Winkler foundation.
        /// </summary>
        private double winklerModul;

        /// <summary>
        /// modulus of Pasternak.
        /// </summary>
        private double pasternakModul;

        /// <summary>
        /// Is flag nonlinear.
        /// </summary>
        private bool flagNonlinear;

        /// <summary>
        /// Reduction Factor.
        /// </summary>
        private double reductionFactor;

        /// <summary>
        /// Initializes a new instance of the <see cref="Material30"/> class.
        /// </summary>
        public Material30()
        {
            this.mid = 0;
            this.winklerModul = 0;
            this.pasternakModul = 0;
            // A new instance is nonlinear by default, and its moduli and reduction factor start at
            // zero.
            this.flagNonlinear = true;
            this.reductionFactor = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Material30"/> class.
        /// </summary>
        /// <param name="src">The source material.</param>
        public Material30(Material30 src)
        {
            // The copy constructor copies every field, which gives an independent material with
            // the same values.
            this.mid = src.mid;
            this.winklerModul = src.winklerModul;
            this.pasternakModul = src.pasternakModul;
            this.flagNonlinear = src.flagNonlinear;
            this.reductionFactor = src.reductionFactor;
        }

        /// <summary>
        /// Gets or sets Mat id.
        /// </summary>
        public int ID
        {
            get
            {
                return this.mid;
            }

            set
            {
                this.mid = value;
            }
        }

        /// <summary>
        /// Gets or sets modulus of Winkler foundation equal to component kz.
        /// </summary>
        public double WinklerModul
        {
            get
            {
                return this.winklerModul;
            }

            set
            {
                this.winklerModul = value;
            }
        }

        /// <summary>
        /// Gets or sets modulus of Pasternak.
        /// </summary>
        public double PasternakModul
        {
            get
            {
                return this.pasternakModul;
            }

            set
            {
                this.pasternakModul = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether flag nonlinear.
        /// </summary>
        public bool FlagNonlinear
        {
            get
            {
                return this.flagNonlinear;
            }

            set
            {
                this.flagNonlinear = value;
            }
        }

        /// <summary>
        /// Gets or sets reduction factor.
        /// </summary>
        public double ReductionFactor
        {
            get
            {
                return this.reductionFactor;
            }

            set
            {
                this.reductionFactor = value;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string b = NastranFormat.DoubleToStringFormated(this.winklerModul);
            string p = NastranFormat.DoubleToStringFormated(this.pasternakModul);
            // The nonlinear flag is written as the text YES or NO, not as a number.
            string f = this.flagNonlinear ? "YES" : "NO";
            string r = NastranFormat.DoubleToStringFormated(this.reductionFactor);
            // The fields follow the card name in this order: id, Winkler modulus, Pasternak
            // modulus, flag, reduction factor.
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}",
                "MAT30",
                this.ID,
                b,
                p,
                f,
                r);
        }
    }
}
