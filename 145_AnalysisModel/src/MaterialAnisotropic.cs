namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// Material for composite shells without membrane - bending coupling.
    /// </summary>
    public class MaterialAnisotropic : AnalysisElemBase, IMaterialAnisotropic
    {
        /// <summary>
        /// Mat id.
        /// </summary>
        private int mid;

        /// <summary>
        /// MAT1 x id.
        /// </summary>
        private int midx;

        /// <summary>
        /// MAT1 y id.
        /// </summary>
        private int midy;

        /// <summary>
        /// density t1.
        /// </summary>
        private double densx;

        /// <summary>
        /// density t2.
        /// </summary>
        private double densy;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialAnisotropic"/> class.
        /// </summary>
        public MaterialAnisotropic()
        {
            // Both densities start at 0.001 and not at zero.
            this.densx = 0.001;
            this.densy = 0.001;
        }

        /// <summary>
        /// Gets or sets a Mat id.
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
        /// Gets or sets a MAT1 x id.
        /// </summary>
        public int MIDX
        {
            get
            {
                return this.midx;
            }

            set
            {
                this.midx = value;
            }
        }

        /// <summary>
        /// Gets or sets a MAT1 y id.
        /// </summary>
        public int MIDY
        {
            get
            {
                return this.midy;
            }

            set
            {
                this.midy = value;
            }
        }

        /// <summary>
        /// Gets or sets a density t1.
        /// </summary>
        public double DensX
        {
            get
            {
                return this.densx;
            }

            set
            {
                this.densx = value;
            }
        }

        /// <summary>
        /// Gets or sets a density t2.
        /// </summary>
        public double DensY
        {
            get
            {
                return this.densy;
            }

            set
            {
                this.densy = value;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string st1 = NastranFormat.DoubleToStringFormated(this.DensX);
            // A NaN DensY leaves both the y material id and the y density blank, so only the x
            // data is written.
            string st2 = double.IsNaN(this.DensY) ? "" : NastranFormat.DoubleToStringFormated(this.DensY);

            string my = double.IsNaN(this.DensY) ? "" : this.midy.ToString();
            // The x material id and density come first, followed by the y material id and density.
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}",
                "MATSHRF",
                this.mid,
                this.midx,
                st1,
                my,
                st2);
        }
    }
}
