/*
 * Models a composite cross-section made of a TT-shaped first part (ShapeTTBase) and a rectangular
 * slab as second part (Rectangle2D), both driven by nine private dimensions. Constructors,
 * SetDimensions and each property setter store dimensions and then run GeometryChanged, which
 * pushes them into both parts inside BeginEdit/EndEdit blocks and finally re-centres all regions
 * on the centre of gravity. Total height H is derived rather than stored, so setters that change
 * it also raise a dialog notification for "H". Clone rebuilds from the stored dimensions and then
 * swaps in clones of this instance's parts.
 */
using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite beam with TT shape
    /// </summary>
    public class CompositeBeamShapeTT : Regions2D
    {
        #region Data

        /// <summary>
        /// Pushed to the TT part as WallWidth.
        /// </summary>
        private double bw = 0.16;

        /// <summary>
        /// Pushed to the TT part as WallHaunch1.
        /// </summary>
        private double bwh = 0.015;

        /// <summary>
        /// Pushed to the TT part as WallHaunch2.
        /// </summary>
        private double bwh2 = 0.04;
        
        /// <summary>
        /// Pushed to the TT part as WallSpace.
        /// </summary>
        private double bs = 0.93;

        /// <summary>
        /// Pushed as TopFlangeWidth, yet also added into the TT height and into H, so its setter
        /// raises "H".
        /// </summary>
        private double hf = 0.06;
        
        /// <summary>
        /// Pushed as TopFlangeHaunch and counted in both the TT height and H.
        /// </summary>
        private double htf = 0.04;
        
        /// <summary>
        /// Height share of the TT part; the TT part's Height is h2 + htf + hf, with defaults 0.45 +
        /// 0.04 + 0.06 = 0.55.
        /// </summary>
        private double h2 = 0.45;

		/// <summary>
		/// Common width given to both the TT part and the slab.
		/// </summary>
		private double b = 3.04;
		
        /// <summary>
        /// Slab height; it becomes the rectangle's Height and is the only slab term in H.
        /// </summary>
        private double hc = 0.06;

        #endregion Data

        #region Constructors

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="crossSection_1stPart">1st Part of crossection</param>
        /// <param name="crossSection_2ndPart">2nd part of crossection</param>
        /// <param name="material_1stPart">Material of 1st part</param>
        /// <param name="material_2ndPart">Material of 2nd part</param>
        public CompositeBeamShapeTT(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
	        // No dimensions are read from the passed parts, so the field defaults are written into
	        // them; the parts must be a ShapeTTBase and a Rectangle2D, because GeometryChanged
	        // casts them with as and dereferences the results.
	        CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamShapeTT()
            : base(new ShapeTTBase(), new Rectangle2D())
        {
            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamShapeTT(double bw, double bwh, double bwh2,double bs, double hf, double htf, double h2, double b,double hc)
            : base(new ShapeTTBase(), new Rectangle2D())
        {
            this.bw = bw;
            this.bwh = bwh;
            this.bwh2 = bwh2;
            this.bs = bs;
            this.hf = hf;
            this.htf = htf;
            this.h2 = h2;
            this.b = b;
            this.hc = hc;

            CreateGeometry();
        }

        /// <summary>
        /// Constructor for material
        /// </summary>
        /// <param name="material_1stPart">material for 1st part</param>
        /// <param name="material_2ndPart">material for 2nd part</param>
        public CompositeBeamShapeTT(double bw, double bwh, double bwh2, double bs, double hf, double htf, double h2, double b, double hc,
                                     GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new ShapeTTBase(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {
			this.bw = bw;
            this.bwh = bwh;
            this.bwh2 = bwh2;
            this.bs = bs;
            this.hf = hf;
            this.htf = htf;
            this.h2 = h2;
            this.b = b;
            this.hc = hc;
			
            CreateGeometry();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Bw value
        /// </summary>
        public double Bw
        {
            // Setters for widths such as this one raise no "H" notification, since H does not
            // depend on them.
            get { return bw; }
            set
            {
                bw = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Bwh value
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
        /// Bwh2 value
        /// </summary>
        public double Bwh2
        {
            get { return bwh2; }
            set
            {
                bwh2 = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Bs value
        /// </summary>
        public double Bs
        {
            get { return bs; }
            set
            {
                bs = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Hf value
        /// </summary>
        public double Hf
        {
            get { return hf; }
            set
            {
                hf = value;
                GeometryChanged();
                DialogPropertyChanged("H");
            }
        }        

        /// <summary>
        /// Htf value
        /// </summary>
        public double Htf
        {
            get { return htf; }
            set
            {
                htf = value;
                GeometryChanged();
                DialogPropertyChanged("H");
            }
        }
		
		/// <summary>
        /// H2 value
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
        /// B value
        /// </summary>
        public double B
        {
            get { return b; }
            set
            {
                b = value;
                GeometryChanged();
            }
        }
       
        /// <summary>
        /// H value
        /// </summary>
        public double H
        {
            // Sums every height term; with defaults 0.45 + 0.06 + 0.04 + 0.06 = 0.61.
            get { return h2 + hc + htf + hf; }
        }
		
	    /// <summary>
        /// Hc value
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
	#endregion Properties

        #region Functions

        /// <summary>
        /// Sets the dimensions of this composite beam
        /// </summary>
		public void SetDimensions(double bw, double bwh, double bwh2, double bs, double hf, double htf, double h2, double b, double hc)
        {
			// All nine values are assigned before one geometry rebuild, whereas setting the
			// properties one by one rebuilds after each assignment.
			this.bw = bw;
            this.bwh = bwh;
            this.bwh2 = bwh2;
            this.bs = bs;
            this.hf = hf;
            this.htf = htf;
            this.h2 = h2;
            this.b = b;
            this.hc = hc;
			
            CreateGeometry();
        }

        /// <summary>
        /// Returns form
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamShapeTT;
        }

        /// <summary>
        /// Creates geometry
        /// </summary>
        private void CreateGeometry()
        {
            // Only delegates to GeometryChanged, so construction and later updates share one
            // rebuild path.
            GeometryChanged();
        }

        /// <summary>
        /// Creates copy of this beam
        /// </summary>
        /// <returns>Return new instance with the same properties</returns>
        public override object Clone()
        {
            // The constructor creates fresh parts from the stored dimensions; these are then
            // replaced by clones of this instance's parts, which requires both parts to implement
            // ICloneable.
            var cs = new CompositeBeamShapeTT(bw, bwh, bwh2,bs,hf, htf, h2, b, hc);
            cs.CrossSection_1stPart = (this.CrossSection_1stPart as System.ICloneable).Clone() as IRegion2D;
            cs.CrossSection_2ndPart = (this.CrossSection_2ndPart as System.ICloneable).Clone() as IRegion2D;
            return cs;
        }

        /// <summary>
        /// Updates the geometry
        /// </summary>
        protected override void GeometryChanged()
        {
            // The casts assume the base stores a ShapeTTBase first and a Rectangle2D second; any
            // other part type makes the variable null.
            var csIT = CrossSection_1stPart as ShapeTTBase;
            var csT = CrossSection_2ndPart as Rectangle2D;

            csIT.BeginEdit();
            // The slab height hc is left out here because the slab is a separate rectangle.
            csIT.Height = h2 + htf + hf;
            csIT.Width = b;
            csIT.TopFlangeWidth = hf;
            csIT.WallWidth = bw;
            csIT.WallHaunch1 = bwh;
            csIT.WallHaunch2 = bwh2;
            csIT.TopFlangeHaunch = htf;
            csIT.WallSpace = bs;
            csIT.EndEdit();

            // Only the slab's size is set; it shares width b with the TT part, so both parts span
            // the same width.
            csT.BeginEdit();                                             
            csT.Height = hc;
            csT.Width = b;
            csT.EndEdit();
            // Runs after both parts hold their final dimensions, so the centroid is computed from
            // the updated geometry.
            RecalculateAllRegionsToCenterofGravity();
        }

        #endregion Functions
    }
}
