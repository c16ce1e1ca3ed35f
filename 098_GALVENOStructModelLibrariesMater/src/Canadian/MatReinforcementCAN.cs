/*
 * Holds reinforcing steel data under a Canadian code: yield stress, ultimate stress, strain at
 * ultimate, diagram type and grade type, stored on top of the base MaterialReinforcement values.
 * The constructor fills mass, stiffness, thermal data and a 400/540 MPa yield/ultimate pair.
 * SetDefaultPropertiesFromCode then overwrites name, strengths, strain and grade from a preset
 * position. Clone copies the values declared here onto the copy made by the base class.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    /// <summary>
    /// Třída ocelové výztuže dle kanadské normy
    /// </summary>
    public class MatReinforcementCAN : MaterialReinforcement, IMatReinforcementCAN
    {
        #region Private Fields

        /// <summary>
        /// Meze plasticity [Pa]
        /// </summary>
        private double fsy;

        /// <summary>
        /// Mez pevnosti [Pa]
        /// </summary>
        private double fsu = 1E-6;

        /// <summary>
        /// Deformace na mezi pevnosti
        /// </summary>
        private double epssu;

        /// <summary>
        /// Typ diagramu
        /// </summary>
        private ReinfDiagramType diagramType = ReinfDiagramType.BiLinStrain;
        /// <summary>
        /// Grade designation paired with the strength presets: positions -1 and 0 use A615M,
        /// positions 1 to 3 use A706M.
        /// </summary>
        private GradeType gradeType;
        #endregion Private Fields

        #region Public Constructors and Destructors
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MatReinforcementCAN()
        {
            // Runs at construction, so a new object already has E, G and the strengths set before
            // any preset position is applied.
            SetMatReinfDefValuesCAN();
        }
        #endregion Public Constructors and Destructors

        #region Public Properties

        /// <summary>
        /// Meze plasticity [Pa]
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(default(ValueLimiting), 1E-6)]
        public double Fsy
        {
            // Yield stress in Pa. The constructor sets 400E6; SetDefaultPropertiesFromCode sets
            // 400E6, 500E6 or 600E6 depending on the position.
            get
            {
                return fsy;
            }

            set
            {
                // Stored as given; this setter does not apply the attribute's 1E-6 limit.
                fsy = value;
            }
        }

        /// <summary>
        /// Mez pevnosti [Pa]
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(default(ValueLimiting), 1E-6)]
        public double Fsu
        {
            // The field initializer gives 1E-6, the attribute's lower limit, but the constructor
            // replaces it with 540E6 before any caller can read it.
            get
            {
                return fsu;
            }

            set
            {
                fsu = value;
            }
        }

        /// <summary>
        /// Deformace na mezi pevnosti
        /// </summary>
        [Unit(UnitConverterType.Strain)]
        [LimitingValues(default(ValueLimiting), 1E-6)]
        public double Epssu
        {
            // Dimensionless strain: 0.05 means 5 percent, the value every preset here uses.
            get
            {
                return epssu;
            }

            set
            {
                epssu = value;
            }
        }

        /// <summary>
        /// Typ diagramu
        /// </summary>
        public ReinfDiagramType DiagramType
        {
            // The constructor and every preset set BiLinStrain; other values arrive only through
            // this setter or through Clone copying another instance.
            get
            {
                return diagramType;
            }

            set
            {
                diagramType = value;
            }
        }
        /// <summary>
        /// The constructor does not set it, so it holds the enum default until
        /// SetDefaultPropertiesFromCode or this setter assigns it.
        /// </summary>
        public GradeType GradeType
        {
            get
            {
                return gradeType;
            }

            set
            {
                gradeType = value;
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Klonování
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Starts from the base class copy, cast back to this type, then copies the values
            // declared in this class onto it one by one.
            MatReinforcementCAN newmat = base.Clone() as MatReinforcementCAN;
            newmat.Epssu = this.Epssu;
            newmat.Fsy = this.Fsy;
            newmat.Fsu = this.Fsu;
            newmat.DiagramType = this.DiagramType;
            // GradeType is copied as well, so a clone of a preset keeps its grade together with
            // its strengths.
            newmat.GradeType = this.GradeType;

            return newmat;
        }

        /// <summary>
        /// Position -1 gives an unnamed 400 MPa grade. Positions 0 to 3 give the named grades 400R,
        /// 400W, 500W and 600W. Any other position leaves everything except DiagramType unchanged.
        /// </summary>
        protected override void SetDefaultPropertiesFromCode(int position)
        {
            // The diagram type is reset before the switch, so it is applied even for positions the
            // switch ignores.
            DiagramType = ReinfDiagramType.BiLinStrain;
            switch (position)
            {
                // The default label is written first, but, as in any C# switch, it is taken only
                // when no case matches.
                default:
                    break;
                // Same values as position 0 except the name, which is left empty.
                case -1:
                    this.Name = string.Empty;
                    this.Fsy = 400.0E6;
                    this.Fsu = 540.0E6;
                    this.Epssu = 0.05;
                    this.GradeType = GradeType.A615M;
                    break;
                case 0:
                    this.Name = "400R";
                    this.Fsy = 400.0E6;
                    this.Fsu = 540.0E6;
                    this.Epssu = 0.05;
                    this.GradeType = GradeType.A615M;
                    break;
                case 1:
                    // Same strengths and strain as 400R; only the name and the grade type differ.
                    this.Name = "400W";
                    this.Fsy = 400.0E6;
                    this.Fsu = 540.0E6;
                    this.Epssu = 0.05;
                    this.GradeType = GradeType.A706M;
                    break;
                case 2:
                    this.Name = "500W";
                    this.Fsy = 500.0E6;
                    this.Fsu = 625.0E6;
                    this.Epssu = 0.05;
                    this.GradeType = GradeType.A706M;
                    break;
                case 3:
                    this.Name = "600W";
                    this.Fsy = 600.0E6;
                    this.Fsu = 700.0E6;
                    this.Epssu = 0.05;
                    this.GradeType = GradeType.A706M;
                    break;
            }
        }
        #region Private methods

        /// <summary>
        /// Nastavení defaultních parametrů materiálu ocelové výztuže
        /// </summary>
        private void SetMatReinfDefValuesCAN()
        {
            // E is in Pa, like the strengths.
            this.UnitMass = 7850;
            this.E = 200.0E9;
            this.Poisson = 0.3;
            // Shear modulus follows from E and Poisson: 200.0E9 / (2 * 1.3) is about 76.9E9, so
            // changing E or Poisson must come before this line.
            this.G = this.E / (2 * (1 + this.Poisson));
            // Thermal expansion per degree; E and Poisson are already fixed above, so the G line
            // does not depend on these thermal values.
            this.ThermalExpansion = 10.0E-6;
            this.SpecificHeat = 0.6;
            this.ThermalConductivity = 45;
            // The same strengths as preset position 0, but Name and GradeType are not touched
            // here.
            this.Fsy = 400.0E6;
            this.Fsu = 540.0E6;
            this.Epssu = 0.05;
            this.DiagramType = ReinfDiagramType.BiLinStrain;
        }
        #endregion
    }
}
