namespace AnalysisModel
{
    using GALVENO.Geometry3D;
    using System;
    using System.Globalization;

    /// <summary>
    /// FemElement1D.
    /// </summary>
    [Serializable]
    public class FemElement1D : AnalysisElemBase, IFemElement1D, ILongFormatSupport
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FemElement1D"/> class.
        /// </summary>
        /// <param name="type">elem type.</param>
        /// <summary>
        /// A beam (CBAR).
        /// </summary>
        public FemElement1D()
            : this(FemElement1DType.CBAR)
        {
        }

        public FemElement1D(FemElement1DType type)
        {
            // Every eccentricity component starts at zero, so a bar written without explicit
            // offsets carries zero offsets at both ends rather than blank fields.
            this.Type = type;
            this.TypeOfPrestressing = PrestressingType.None;
            this.EccentricityBeginX = 0.0;
            this.EccentricityBeginY = 0.0;
            this.EccentricityBeginZ = 0.0;
            this.EccentricityEndX = 0.0;
            this.EccentricityEndY = 0.0;
            this.EccentricityEndZ = 0.0;
            this.Length = 0;
            this.Alpha = 0;

            // Short format is the default, which gives one or two 80-column lines; long format
            // must be switched on per element.
            this.LongFormat = false;
        }

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public FemElement1DType Type { get; set; }

        /// <inheritdoc />
        public int IdBeginNode { get; set; }

        /// <inheritdoc />
        public int IdEndNode { get; set; }

        /// <summary>
        /// Gets or sets the id of the structural model's 1D element the element was made from.
        /// </summary>
        public int SegmentId { get; set; }

        /// <inheritdoc />
        public int IdPhysicalType1D { get; set; }

        /// <summary>
        /// Gets or sets the DirectionX.
        /// </summary>
        public double DirectionX { get; set; }

        /// <summary>
        /// Gets or sets the DirectionY.
        /// </summary>
        public double DirectionY { get; set; }

        /// <summary>
        /// Gets or sets the DirectionZ.
        /// </summary>
        public double DirectionZ { get; set; }

        /// <summary>
        /// Gets or sets the DirectionX for CBAR in Principal axis.
        /// </summary>
        public double DirectionXPrinciple { get; set; }

        /// <summary>
        /// Gets or sets the DirectionY for CBAR in Principal axis.
        /// </summary>
        public double DirectionYPrinciple { get; set; }

        /// <summary>
        /// Gets or sets the DirectionZ for CBAR in Principal axis.
        /// </summary>
        public double DirectionZPrinciple { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity X coordinates of begin node.
        /// </summary>
        public double EccentricityBeginX { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity Y coordinates of begin node.
        /// </summary>
        public double EccentricityBeginY { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity Z coordinates of begin node.
        /// </summary>
        public double EccentricityBeginZ { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity X coordinates of end node.
        /// </summary>
        public double EccentricityEndX { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity Y coordinates of end node.
        /// </summary>
        public double EccentricityEndY { get; set; }

        /// <summary>
        /// Gets or sets the eccentricity Z coordinates of end node.
        /// </summary>
        public double EccentricityEndZ { get; set; }

        /// <summary>
        /// Gets or sets eccentricity at the beginning of the beam.
        /// </summary>
        public Vector3D EccentricityBegin
        {
            // A new vector is built from the three stored components on every read, so changing
            // the returned vector leaves this element unchanged.
            get { return new Vector3D(this.EccentricityBeginX, this.EccentricityBeginY, this.EccentricityBeginZ); }
            set
            {
                // The setter copies the components one by one, and afterwards the element keeps no
                // link to the vector passed in.
                this.EccentricityBeginX = value.DirectionX;
                this.EccentricityBeginY = value.DirectionY;
                this.EccentricityBeginZ = value.DirectionZ;
            }
        }

        /// <summary>
        /// Gets or sets eccentricity at the ending of the beam.
        /// </summary>
        public Vector3D EccentricityEnd
        {
            get { return new Vector3D(this.EccentricityEndX, this.EccentricityEndY, this.EccentricityEndZ); }
            set
            {
                this.EccentricityEndX = value.DirectionX;
                this.EccentricityEndY = value.DirectionY;
                this.EccentricityEndZ = value.DirectionZ;
            }
        }

        /// <inheritdoc />
        public double Length { get; set; }

        /// <inheritdoc />
        public double Alpha { get; set; }

        /// <inheritdoc />
        public PrestressingType TypeOfPrestressing { get; set; }

        /// <inheritdoc />
        public bool LongFormat { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Any element type other than CBAR or CROD falls through both branches and returns an
            // empty string.
            string result = string.Empty;
            if (this.LongFormat)
            {
                // Long format uses 16-character data fields, so the eccentricities go through the
                // extended formatter instead of the 8-character one.
                string exbs = NastranFormat.DoubleToAnExtendFormatedString(this.EccentricityBeginX);
                string eybs = NastranFormat.DoubleToAnExtendFormatedString(this.EccentricityBeginY);
                string ezbs = NastranFormat.DoubleToAnExtendFormatedString(this.EccentricityBeginZ);

                string exes = NastranFormat.DoubleToAnExtendFormatedString(this.EccentricityEndX);
                string eyes = NastranFormat.DoubleToAnExtendFormatedString(this.EccentricityEndY);
                string ezes = NastranFormat.DoubleToAnExtendFormatedString(this.EccentricityEndZ);

                // Each long-format line is an 8-character name or continuation marker, four
                // 16-character fields and an 8-character trailing marker, which gives 80
                // characters.
                if (this.Type.Equals(FemElement1DType.CBAR))
                {
                    // The star after the card name selects the long-field form, and the trailing
                    // star asks for the next line to continue the card.
                    string cr1 = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}",
                        "CBAR*",
                        this.ID,
                        this.IdPhysicalType1D,
                        this.IdBeginNode,
                        this.IdEndNode,
                        "*");

                    // The orientation is written from the principal-axis components, not from
                    // DirectionX, DirectionY or DirectionZ.
                    string cr2 = string.Format(
                            CultureInfo.InvariantCulture,
                            "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}",
                            "*",
                            this.DirectionXPrinciple,
                            this.DirectionYPrinciple,
                            this.DirectionZPrinciple,
                            string.Empty,
                            "*");

                    // The two blank fields sit in the slots in front of the begin offsets, so the
                    // eccentricities start in the third data field.
                    string cr3 = string.Format(
                            CultureInfo.InvariantCulture,
                            "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}",
                            "*",
                            string.Empty,
                            string.Empty,
                            exbs,
                            eybs,
                            "*");

                    // This line has no trailing marker because it is the last line of the card.
                    string cr4 = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}",
                        "*",
                        ezbs,
                        exes,
                        eyes,
                        ezes,
                        string.Empty);

                    result = cr1 + "\n" + cr2 + "\n" + cr3 + "\n" + cr4;
                }
                else if (this.Type.Equals(FemElement1DType.CROD))
                {
                    // The CROD long card holds the same four integer ids as the CBAR card, then a
                    // continuation line.
                    string cr1 = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}",
                        "CROD*",
                        this.ID,
                        this.IdPhysicalType1D,
                        this.IdBeginNode,
                        this.IdEndNode,
                        "*");

                    // The prestressing type is written as its integer enum value in the third
                    // field. Renumbering the enum changes the card.
                    string cr2 = string.Format(
                            CultureInfo.InvariantCulture,
                            "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}",
                            "*",
                            string.Empty,
                            string.Empty,
                            (int)this.TypeOfPrestressing,
                            string.Empty,
                            string.Empty);

                    result = cr1 + "\n" + cr2;
                }
            }
            else
            {
                // The short CBAR card needs two lines: the ids and orientation go on the first,
                // the six offsets on the second.
                if (this.Type.Equals(FemElement1DType.CBAR))
                {
                    string exbs = NastranFormat.DoubleToStringFormated(this.EccentricityBeginX);
                    string eybs = NastranFormat.DoubleToStringFormated(this.EccentricityBeginY);
                    string ezbs = NastranFormat.DoubleToStringFormated(this.EccentricityBeginZ);

                    string exes = NastranFormat.DoubleToStringFormated(this.EccentricityEndX);
                    string eyes = NastranFormat.DoubleToStringFormated(this.EccentricityEndY);
                    string ezes = NastranFormat.DoubleToStringFormated(this.EccentricityEndZ);

                    // The orientation components are written with three decimals, for example
                    // 0.70710678 becomes "0.707". Because the field is left-aligned and not cut
                    // off, a long negative value can run past 8 characters.
                    string cr1 = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8:0.000}{6,-8:0.000}{7,-8:0.000}{8,-8}{9,-8}",
                        "CBAR",
                        this.ID,
                        this.IdPhysicalType1D,
                        this.IdBeginNode,
                        this.IdEndNode,
                        this.DirectionXPrinciple,
                        this.DirectionYPrinciple,
                        this.DirectionZPrinciple,
                        string.Empty,
                        "+");

                    // The two blank fields come before the offsets, so the begin X offset starts
                    // in the fourth field.
                    string cr2 = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}",
                        "+",
                        string.Empty,
                        string.Empty,
                        exbs,
                        eybs,
                        ezbs,
                        exes,
                        eyes,
                        ezes);
                    result = cr1 + "\n" + cr2;
                }
                else if (this.Type.Equals(FemElement1DType.CROD))
                {
                    // Short CROD is a single line, and the prestressing integer sits in the eighth
                    // field after two blank ones.
                    result = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}",
                        "CROD",
                        this.ID,
                        this.IdPhysicalType1D,
                        this.IdBeginNode,
                        this.IdEndNode,
                        string.Empty,
                        string.Empty,
                        (int)this.TypeOfPrestressing);
                }
            }

            return result;
        }
    }
}
