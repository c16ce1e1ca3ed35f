using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite beam with T shape
    /// </summary>
    public class CompositeBeamTresT : Regions2D
    {
        #region Data

        /// <summary>
        /// Wall width
        /// </summary>
        private double bw = 0.16;

        /// <summary>
        /// Wall haunch width
        /// </summary>
        private double bwh = 0.015;

        /// <summary>
        /// Top flange width
        /// </summary>
        private double hf = 0.06;

        /// <summary>
        /// These defaults give H = 0.05 + 0.45 = 0.5.
        /// </summary>
        private double h2 = 0.45;

        private double htf = 0.03;

        private double bc = 1.19;

        private double hc = 0.05;

        #endregion Data

        #region Constructors

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="crossSection_1stPart">1st Part of crossection</param>
        /// <param name="crossSection_2ndPart">2nd part of crossection</param>
        /// <param name="material_1stPart">Material of 1st part</param>
        /// <param name="material_2ndPart">Material of 2nd part</param>
        public CompositeBeamTresT(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            // The parts must be a ShapeTBase and a Rectangle2D; any other type gives null and the
            // next line throws.
            var p1 = crossSection_1stPart as ShapeTBase;
            var p2 = crossSection_2ndPart as Rectangle2D;
            bw = p1.WallWidth;
            bwh = p1.WallHaunch;
            hf = p1.TopFlangeWidth;
            h2 = p1.Height;
            htf = p1.TopFlangeHaunch;
            // Slab width and height come from the rectangle, and everything else comes from the T
            // part.
            bc = p2.Width;
            hc = p2.Height;

            // Rebuilds both parts from the values just read.
            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamTresT()
            : base(new ShapeTBase(), new Rectangle2D())
        {
            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamTresT(double bw, double bwh, double hf, double h2, double htf, double bc, double hc)
            : base(new ShapeTBase(), new Rectangle2D())
        {
            this.bw = bw;
            this.bwh = bwh;
            this.hf = hf;
            this.h2 = h2;
            this.htf = htf;
            this.bc = bc;
            this.hc = hc;
            CreateGeometry();
        }

        /// <summary>
        /// Constructor for material
        /// </summary>
        /// <param name="material_1stPart">material for 1st part</param>
        /// <param name="material_2ndPart">material for 2nd part</param>
        public CompositeBeamTresT(double bw, double bwh, double hf, double h2, double htf, double bc, double hc,
                                     GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new ShapeTBase(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {
            this.bw = bw;
            this.bwh = bwh;
            this.hf = hf;
            this.h2 = h2;
            this.htf = htf;
            this.bc = bc;
            this.hc = hc;
            CreateGeometry();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Wall width
        /// </summary>
        public double Bw
        {
            get { return bw; }
            set
            {
                bw = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Wall haunch wdith
        /// </summary>
        public double Bwh
        {
            get { return bwh; }
            set
            {
                bwh = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Top flange width
        /// </summary>
        public double Hf
        {
            get { return hf; }
            set
            {
                hf = value;
                // Hf does not enter H, so only the geometry is refreshed.
                GeometryChanged();
            }
        }

        /// <summary>
        /// Construction height
        /// </summary>
        public double H2
        {
            get { return h2; }
            set
            {
                h2 = value;
                GeometryChanged();
                DialogPropertyChanged("H");
            }
        }

        /// <summary>
        /// Haunch height of the top flange
        /// </summary>
        public double Htf
        {
            get { return htf; }
            set
            {
                htf = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Slab width
        /// </summary>
        public double Bc
        {
            get { return bc; }
            set
            {
                bc = value;
                // Bc sets both the slab width and the T part width below, so the two always stay
                // equal.
                GeometryChanged();
            }
        }

        /// <summary>
        /// Slab height
        /// </summary>
        public double Hc
        {
            get { return hc; }
            set
            {
                hc = value;
                GeometryChanged();
                DialogPropertyChanged("H");
            }
        }

        /// <summary>
        /// Total height
        /// </summary>
        public double H
        {
            // Only the slab and the T height add up; htf and hf are not counted in H.
            get { return hc + h2; }
        }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Sets the dimensions of this composite beam
        /// </summary>
        public void SetDimensions(double bw, double bwh, double hf, double h2, double htf, double bc, double hc)
        {
            this.bw = bw;
            this.bwh = bwh;
            this.hf = hf;
            this.h2 = h2;
            this.htf = htf;
            this.bc = bc;
            this.hc = hc;
            // All fields are assigned before the single rebuild.
            CreateGeometry();
        }

        /// <summary>
        /// Returns form
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamTresT;
        }

        /// <summary>
        /// Creates geometry
        /// </summary>
        private void CreateGeometry()
        {
            GeometryChanged();
        }

        /// <summary>
        /// Creates copy of this beam
        /// </summary>
        /// <returns>Return new instance with the same properties</returns>
        public override object Clone()
        {
            // The constructor builds fresh parts, which are then replaced by clones of this
            // object's parts without a rebuild afterwards.
            var cs = new CompositeBeamTresT(bw, bwh, hf, h2, htf, bc, hc);
            cs.CrossSection_1stPart = (this.CrossSection_1stPart as System.ICloneable).Clone() as IRegion2D;
            cs.CrossSection_2ndPart = (this.CrossSection_2ndPart as System.ICloneable).Clone() as IRegion2D;
            return cs;
        }

        /// <summary>
        /// Updates the geometry
        /// </summary>
        protected override void GeometryChanged()
        {
            var csIT = CrossSection_1stPart as ShapeTBase;
            var csT = CrossSection_2ndPart as Rectangle2D;

            // The T part is rebuilt first because the slab position below reads its bounds.
            csIT.BeginEdit();
            csIT.Height = h2;
            // The T part is given the slab width, so its width always equals the width of the
            // slab.
            csIT.Width = bc;
            csIT.TopFlangeWidth = hf;
            csIT.WallWidth = bw;
            csIT.WallHaunch = bwh;
            csIT.TopFlangeHaunch = htf;
            csIT.EndEdit();

            csT.BeginEdit();
            // The slab is centred at X = 0, and its centre sits half a slab height beyond the
            // largest Y of the T part, so the slab edge lies on it.
            csT.SetPosition(0, (hc / 2) + csIT.Outline.Bounds.Bottom);
            csT.Height = hc;
            csT.Width = bc;
            csT.EndEdit();
            // Recentring runs after the slab is placed, so the centre of gravity covers both parts
            // in their final positions.
            RecalculateAllRegionsToCenterofGravity();
        }

        #endregion Functions
    }
}
