namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// load surface.
    /// </summary>
    public class LoadSurface : AnalysisElemBase
    {
        /// <summary>
        /// Pressures in the corner points.
        /// </summary>
        private double loadP1, loadP2, loadP3, loadP4;

        /// <summary>
        /// Flags whether the pressures were set.
        /// </summary>
        private bool loadP1set, loadP2set, loadP3set, loadP4set;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadSurface"/> class.
        /// </summary>
        public LoadSurface()
            : base()
        {
            // The flags track which corner pressures were assigned explicitly, so unassigned
            // corners can be formatted differently from an assigned zero.
            this.loadP1set = false;
            this.loadP2set = false;
            this.loadP3set = false;
            this.loadP4set = false;
        }

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the id of the element.
        /// </summary>
        public int IdElement { get; set; }

        /// <summary>
        /// Gets or sets the Load Pressure in P1.
        /// </summary>
        public double LoadP1
        {
            get
            {
                return this.loadP1;
            }

            set
            {
                // Setting a pressure always marks it as set, even when the value is zero.
                this.loadP1 = value;
                this.loadP1set = true;
            }
        }

        /// <summary>
        /// Gets or sets the Load Pressure in P2.
        /// </summary>
        public double LoadP2
        {
            get
            {
                return this.loadP2;
            }

            set
            {
                this.loadP2 = value;
                this.loadP2set = true;
            }
        }

        /// <summary>
        /// Gets or sets the Load Pressure in P3.
        /// </summary>
        public double LoadP3
        {
            get
            {
                return this.loadP3;
            }

            set
            {
                this.loadP3 = value;
                this.loadP3set = true;
            }
        }

        /// <summary>
        /// Gets or sets the Load Pressure in P4.
        /// </summary>
        public double LoadP4
        {
            get
            {
                return this.loadP4;
            }

            set
            {
                this.loadP4 = value;
                this.loadP4set = true;
            }
        }

        /// <summary>
        /// Gets or sets the Load Pressure in N1.
        /// </summary>
        public double LoadN1 { get; set; }

        /// <summary>
        /// Gets or sets the Load Pressure in N2.
        /// </summary>
        public double LoadN2 { get; set; }

        /// <summary>
        /// Gets or sets the Load Pressure in N3.
        /// </summary>
        public double LoadN3 { get; set; }

        /// <summary>
        /// Gets or sets the type of surface.
        /// </summary>
        public string Sorl { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Each corner pressure is formatted together with its set flag, so a corner that was
            // never assigned is handled apart from one set to zero.
            string p1 = NastranFormat.DoubleToString(this.LoadP1, this.loadP1set);
            string p2 = NastranFormat.DoubleToString(this.LoadP2, this.loadP2set);
            string p3 = NastranFormat.DoubleToString(this.LoadP3, this.loadP3set);
            string p4 = NastranFormat.DoubleToString(this.LoadP4, this.loadP4set);

            // The normal components have no set flags, so an unassigned component is formatted as
            // the default value.
            string n1 = NastranFormat.DoubleToString(this.LoadN1);
            string n2 = NastranFormat.DoubleToString(this.LoadN2);
            string n3 = NastranFormat.DoubleToString(this.LoadN3);

            string sirstr = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
                "PLOAD4",
                this.ID,
                this.IdElement,
                p1,
                p2,
                p3,
                p4,
                string.Empty/* G1 Left empty*/,
                string.Empty/* G2 Left empty*/,
                "+");

            // The EID2 field stays blank, which makes the load apply only to IdElement. The normal
            // vector follows, and the surface type goes in the last field.
            string secondstr = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}",
                "+",
                string.Empty/*EID2*/,
                n1,
                n2,
                n3,
                this.Sorl);

            return sirstr + "\n" + secondstr;
        }
    }
}
