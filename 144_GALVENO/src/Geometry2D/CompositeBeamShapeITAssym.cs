using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite beam with IT shape
    /// </summary>
    public class CompositeBeamShapeITAssym : Regions2D
    {
        #region Data

        /// <summary>
        /// Width of bottom flange
        /// </summary>
        private double bbf = 0.25;

        /// <summary>
        /// Height of bottom flange
        /// </summary>
        private double hbf = 0.18;

        /// <summary>
        /// Haunch height of bottom flange
        /// </summary>
        private double hbfh = 0.03;

        /// <summary>
        /// Width of wall (I)
        /// </summary>
        private double bw = 0.16;

        /// <summary>
        /// Width of wall haunch
        /// </summary>
        private double bwh = 0.05;

        /// <summary>
        /// Cosntruction height of beam I part
        /// </summary>
        private double h2 = 0.8;

        /// <summary>
        /// Haunch height of top flange
        /// </summary>
        private double htfh = 0.05;

        /// <summary>
        /// Height of top flange
        /// </summary>
        private double htf = 0.18;

        /// <summary>
        /// Left width of top flange
        /// </summary>
        private double btfl = 0.1;

        /// <summary>
        /// Right width of top flange
        /// </summary>
        private double btfr = 0.2;

        /// <summary>
        /// Height of slab
        /// </summary>
        private double hc = 0.15;

        /// <summary>
        /// Left stronger of slab
        /// </summary>
        private double l = 0.25;

        /// <summary>
        /// Right stronger of slab
        /// </summary>
        private double r = 0.25;

        /// <summary>
        /// Height of the additional part hn
        /// </summary>
        private double hn = 0.05;

        /// <summary>
        /// Width of the additional part bn
        /// </summary>
        private double bn = 0.16;

        #endregion Data

        #region Constructors

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="crossSection_1stPart">1st Part of crossection</param>
        /// <param name="crossSection_2ndPart">2nd part of crossection</param>
        /// <param name="material_1stPart">Material of 1st part</param>
        /// <param name="material_2ndPart">Material of 2nd part</param>
        public CompositeBeamShapeITAssym(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            // Both parts must be the concrete shape types cast here; a different type makes the
            // cast yield null and the next line throws NullReferenceException.
            var p1 = crossSection_1stPart as BeamShapeIHaunchChamferAssym;
            var p2 = crossSection_2ndPart as ShapeTAssym;
            bbf = p1.Bbf;
            hbf = p1.Hbf;
            hbfh = p1.Hbfh;
            bw = p1.Bw;
            h2 = p1.H;
            htfh = p1.Htfh;
            htf = p1.Htf;
            btfl = p1.Btfl;
            btfr = p1.Btfr;
            bwh = p1.Bwh;
            // The slab part is a T: its flange thickness is the slab height and its flange
            // overhangs are the left and right slab widths.
            hc = p2.Tfl;
            l = p2.Bfl;
            r = p2.Bfr;
            // The additional part height is whatever of the T height lies below the flange, so H =
            // 0.2 with Tfl = 0.15 gives hn = 0.05.
            hn = p2.H - p2.Tfl;
            bn = p2.Tw;

            // Rebuilds both outlines from the values just read, so the parts match this object's
            // fields even if they came in edited.
            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamShapeITAssym()
            : base(new BeamShapeIHaunchChamferAssym(), new ShapeTAssym())
        {
            // Keeps the field defaults, giving H = 0.8 + 0.15 + 0.05 = 1.0 and Bc = 0.25 + 0.25 +
            // 0.56 = 1.06.
            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="bbf">with of bottom flange</param>
        /// <param name="hbf">Height of bottom flange</param>
        /// <param name="hbfh">Haunch height of bottom flange</param>
        /// <param name="bw">Width of wall (I)</param>
        /// <param name="bwh">Width of wall haunch</param>
        /// <param name="h2">Cosntruction height of beam I part</param>
        /// <param name="htfh">Haunch height of top flange</param>
        /// <param name="htf">Height of top flange</param>
        /// <param name="btfl">Left width of top flange</param>
        /// <param name="btfr">Right width of top flange</param>
        /// <param name="hc">Height of slab</param>
        /// <param name="l">Left stronger of slab</param>
        /// <param name="r">Right stronger of slab</param>
        /// <param name="hn">Height of the additional part hn</param>
        /// <param name="bn">Width of the additional part bn</param>
        public CompositeBeamShapeITAssym(double bbf, double hbf, double hbfh, double bw, double bwh, double h2, double htfh, double htf,
                                     double btfl, double btfr, double hc, double l, double r, double hn, double bn)
            : base(new BeamShapeIHaunchChamferAssym(), new ShapeTAssym())
        {
            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.bwh = bwh;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btfl = btfl;
            this.btfr = btfr;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;

            CreateGeometry();
        }

        /// <summary>
        /// Constructor for material
        /// </summary>
        /// <param name="bbf">with of bottom flange</param>
        /// <param name="hbf">Height of bottom flange</param>
        /// <param name="hbfh">Haunch height of bottom flange</param>
        /// <param name="bw">Width of wall (I)</param>
        /// <param name="bwh">Width of wall haunch</param>
        /// <param name="h2">Cosntruction height of beam I part</param>
        /// <param name="htfh">Haunch height of top flange</param>
        /// <param name="htf">Height of top flange</param>
        /// <param name="btfl">Left width of top flange</param>
        /// <param name="btfr">Right width of top flange</param>
        /// <param name="hc">Height of slab</param>
        /// <param name="l">Left stronger of slab</param>
        /// <param name="r">Right stronger of slab</param>
        /// <param name="hn">Height of the additional part hn</param>
        /// <param name="bn">Width of the additional part bn</param>
        /// <param name="material_1stPart">material for 1st part</param>
        /// <param name="material_2ndPart">material for 2nd part</param>
        public CompositeBeamShapeITAssym(double bbf, double hbf, double hbfh, double bw, double bwh, double h2, double htfh, double htf,
                                     double btfl, double btfr, double hc, double l, double r, double hn, double bn,
                                     GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new BeamShapeIHaunchChamferAssym(), new ShapeTAssym(), material_1stPart, material_2ndPart)
        {
            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.bwh = bwh;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btfl = btfl;
            this.btfr = btfr;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;

            CreateGeometry();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// with of bottom flange
        /// </summary>
        public double Bbf
        {
            get { return bbf; }
            set
            {
                bbf = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Height of bottom flange
        /// </summary>
        public double Hbf
        {
            get { return hbf; }
            set
            {
                hbf = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Haunch height of bottom flange
        /// </summary>
        public double Hbfh
        {
            get { return hbfh; }
            set
            {
                hbfh = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Width of wall (I)
        /// </summary>
        public double Bw
        {
            get { return bw; }
            set
            {
                bw = value;
                GeometryChanged();
                // Btf is derived from bw, so bound views are told it changed too.
                DialogPropertyChanged("Btf");
            }
        }

        /// <summary>
        /// Width of wall haunch
        /// </summary>
        public double Bwh
        {
            get { return bwh; }
            set
            {
                bwh = value;
                GeometryChanged();
                DialogPropertyChanged("Btf");
            }
        }

        /// <summary>
        /// Cosntruction height of beam I part
        /// </summary>
        public double H2
        {
            get { return h2; }
            set
            {
                h2 = value;
                GeometryChanged();
                // H is derived from h2, hc and hn, so it is raised along with the dimension.
                DialogPropertyChanged("H");
            }
        }

        /// <summary>
        /// Haunch height of top flange
        /// </summary>
        public double Htfh
        {
            get { return htfh; }
            set
            {
                htfh = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Height of top flange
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
        /// Left width of top flange
        /// </summary>
        public double Btfl
        {
            get { return btfl; }
            set
            {
                btfl = value;
                GeometryChanged();
                DialogPropertyChanged("Btf");
            }
        }

        /// <summary>
        /// Right width of top flange
        /// </summary>
        public double Btfr
        {
            get { return btfr; }
            set
            {
                btfr = value;
                GeometryChanged();
                DialogPropertyChanged("Btf");
            }
        }

        /// <summary>
        /// with of top flange
        /// </summary>
        public double Btf
        {
            // Flange width is the wall, both wall haunches and both overhangs; the defaults give
            // 0.1 + 0.2 + 0.16 + 0.05 + 0.05 = 0.56.
            get { return btfl + btfr + bw + bwh + bwh; }
        }

        /// <summary>
        /// Height of slab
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
        /// Left stronger of slab
        /// </summary>
        public double L
        {
            get { return l; }
            set
            {
                l = value;
                GeometryChanged();
                DialogPropertyChanged("Bc");
            }
        }

        /// <summary>
        /// Right stronger of slab
        /// </summary>
        public double R
        {
            get { return r; }
            set
            {
                r = value;
                GeometryChanged();
                DialogPropertyChanged("Bc");
            }
        }

        /// <summary>
        /// Total with of slab
        /// </summary>
        public double Bc
        {
            // Slab width spans the whole top flange plus both slab overhangs, so it also changes
            // whenever Btf does.
            get { return l + r + Btf; }
        }

        /// <summary>
        /// Height of the additional part hn
        /// </summary>
        public double Hn
        {
            get { return hn; }
            set
            {
                hn = value;
                GeometryChanged();
                DialogPropertyChanged("H");
            }
        }

        /// <summary>
        /// Width of the additional part bn
        /// </summary>
        public double Bn
        {
            get { return bn; }
            set
            {
                bn = value;
                // Bn changes neither H nor Bc, so no derived property is raised here.
                GeometryChanged();
            }
        }

        /// <summary>
        /// H total
        /// </summary>
        public double H
        {
            get { return h2 + hc + hn; }
        }
        #endregion Properties

        #region Functions

        /// <summary>
        /// Sets the dimensions
        /// </summary>

        public void SetDimensions(double bbf, double hbf, double hbfh, double bw, double bwh, double h2, double htfh, double htf,
                                     double btfl, double btfr, double hc, double l, double r,double hn, double bn)
        {
            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.bwh = bwh;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btfl = btfl;
            this.btfr = btfr;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;
            // All fields are assigned before the single rebuild, so intermediate combinations
            // never produce geometry.
            CreateGeometry();
        }

        /// <summary>
        /// Returns form
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamShapeITAssym;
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
            // object's parts; geometry is not rebuilt after that swap.
            var cs = new CompositeBeamShapeITAssym(bbf, hbf, hbfh, bw, bwh, h2, htfh, htf,
                                                   btfl, btfr, hc, l, r, hn, bn);
            cs.CrossSection_1stPart = (this.CrossSection_1stPart as System.ICloneable).Clone() as IRegion2D;
            cs.CrossSection_2ndPart = (this.CrossSection_2ndPart as System.ICloneable).Clone() as IRegion2D;
            return cs;
        }

        /// <summary>
        /// Updates geometry
        /// </summary>
        protected override void GeometryChanged()
        {
            // Both parts are expected to be exactly these types; any other type makes them null
            // here.
            var csIT = CrossSection_1stPart as BeamShapeIHaunchChamferAssym;
            var csT = CrossSection_2ndPart as ShapeTAssym;

            //beaam
            csIT.BeginEdit();
            csIT.Bbf = bbf;
            csIT.Hbf = hbf;
            csIT.Hbfh = hbfh;
            csIT.Bw = bw;
            csIT.H = h2;
            csIT.Htfh = htfh;
            csIT.Htf = htf;
            csIT.Btfl = btfl;
            csIT.Btfr = btfr;
            csIT.Bwh = bwh;
            csIT.EndEdit();

            //konstrukcni deska
            csT.BeginEdit();
            // The slab T is the slab plus the additional part beneath it, so its total height is
            // hn + hc.
            csT.H = hn + hc;
            csT.Bfl = l;
            csT.Bfr = r;
            // The inner flange edges line up with the beam top flange: with defaults 0.08 + 0.05 +
            // 0.1 = 0.23 on the left and 0.08 + 0.05 + 0.2 = 0.33 on the right.
            csT.Bfll = (bw / 2) + bwh + btfl;
            csT.Bfrr = (bw / 2) + bwh + btfr;
            csT.Tfl = hc;
            csT.Tfr = hc;
            csT.Tw = bn;
            csT.EndEdit();
            // The vertical offset is the gap between the slab's Bounds.Top and the beam's
            // Bounds.Bottom, taken after both outlines are rebuilt.
            double shift = csT.Outline.Bounds.Top - csIT.Outline.Bounds.Bottom;

            //posun desky na správné místo
            GALVENO.Geometry2D.Shapes.ShapeHelper.MoveRegion2D(csT, new Vector(-csIT.Outline.Segments[6].EndPoint.X + (bbf / 2) + csT.Outline.StartPoint.X + bn / 2, shift));

            // Recentring runs last so the centre of gravity reflects the slab at its final
            // position.
            RecalculateAllRegionsToCenterofGravity();

        }

        #endregion Functions
    }
}
