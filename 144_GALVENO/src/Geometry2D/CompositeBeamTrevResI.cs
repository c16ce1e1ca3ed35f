/*
 * Defines two composite sections that differ only in their default dimensions and in the form type
 * they report. Each one pairs a BeamShapeTrevChamferHaunchD as the first part with a Rectangle2D
 * as the second. Each class keeps eleven dimensions in its own fields, and constructors,
 * SetDimensions and property setters write these fields and then run GeometryChanged.
 * GeometryChanged copies eight of the values into the beam part inside a BeginEdit/EndEdit pair,
 * runs an empty edit on the rectangle and then recalculates all regions to the centre of gravity.
 * H and Bc are read-only totals, and the setters of their inputs announce them through
 * DialogPropertyChanged.
 */
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// First variant. Its defaults give H = 0.700 + 0.150 = 0.850 and Bc = 0.400 + 0.400 + 0.200 =
    /// 1.000.
    /// </summary>
    public class CompositeBeamTrevResI : Regions2D
    {
        /// <summary>
        /// Field initializers run before the base constructor call, so these defaults are already
        /// in place when any constructor reaches CreateGeometry.
        /// </summary>
        double bbf = 0.450;
        double bbfh = 0.030;
        double bbfh2 = 0.030;
        double hbf = 0.160;
        double hbf2 = 0.030;
        double hbf3 = 0.030;
        private double bw = 0.200;
        double h2 = 0.700;
        /// <summary>
        /// hc, l and r are never written to a part; they only feed the derived H and Bc totals.
        /// </summary>
        private double hc = 0.150;
        private double l = 0.400;
        private double r = 0.400;


        /// <summary>
        /// GeometryChanged casts the supplied parts with as and dereferences the results. The first
        /// part must therefore be a BeamShapeTrevChamferHaunchD and the second a Rectangle2D, or
        /// this constructor throws a NullReferenceException. The field defaults then overwrite the
        /// supplied beam's dimensions.
        /// </summary>
        public CompositeBeamTrevResI(
            IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            this.CreateGeometry();
        }
        /// <summary>
        /// Builds fresh parts without materials and applies the field defaults to the beam.
        /// </summary>
        public CompositeBeamTrevResI()
            : base(new BeamShapeTrevChamferHaunchD(), new Rectangle2D(), null, null)
        {
            this.CreateGeometry();
        }

        public CompositeBeamTrevResI(
            double bbf,
            double bbfh,
            double bbfh2,
            double hbf,
            double hbf2,
            double hbf3,
            double bw,
            double h2,
            double hc,
            double l,
            double r)
            : base(new BeamShapeTrevChamferHaunchD(), new Rectangle2D(), null, null)
        {
            // All eleven fields are assigned before the single rebuild, so the beam receives one
            // consistent set of values.
            this.bbf = bbf;
            this.bbfh = bbfh;
            this.bbfh2 = bbfh2;
            this.hbf = hbf;
            this.hbf2 = hbf2;
            this.hbf3 = hbf3;
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.CreateGeometry();
        }

        /// <summary>
        /// Same as the eleven-value constructor, but it hands both materials to the base.
        /// </summary>
        public CompositeBeamTrevResI(double bbf, double bbfh, double bbfh2, double hbf, double hbf2, double hbf3, double bw, double h2, double hc, double l, double r, IMaterial material_1stPart, IMaterial material_2ndPart)
            : base(new BeamShapeTrevChamferHaunchD(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {
            this.bbf = bbf;
            this.bbfh = bbfh;
            this.bbfh2 = bbfh2;
            this.hbf = hbf;
            this.hbf2 = hbf2;
            this.hbf3 = hbf3;
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.CreateGeometry();
        }

        /* PROPERTIES .................................................. */
        public double Bbf
        {
            get { return bbf; }
            // Each setter rebuilds at once, so changing several values through properties runs
            // GeometryChanged once per assignment; SetDimensions changes them all with one
            // rebuild.
            set { bbf = value; GeometryChanged(); }
        }

        public double Bbfh
        {
            get { return bbfh; }
            set { bbfh = value; GeometryChanged(); }
        }
        
        public double Bbfh2
        {
            get { return bbfh2; }
            set { bbfh2 = value; GeometryChanged(); }
        }
        
        public double Hbf
        {
            get { return hbf; }
            set { hbf = value; GeometryChanged(); }
        }
        
        public double Hbf2
        {
            get { return hbf2; }
            set { hbf2 = value; GeometryChanged(); }
        }
        
        public double Hbf3
        {
            get { return hbf3; }
            set { hbf3 = value; GeometryChanged(); }
        }
        
        public double Bw
        {
            get { return bw; }
            // Bw is one of the terms of Bc, so the dialog is told that Bc changed too.
            set { bw = value; this.GeometryChanged(); this.DialogPropertyChanged("Bc"); }
        }
        
        public double H2
        {
            get { return h2; }
            // The beam receives h2 as its own H, while this class's H adds hc on top.
            set { h2 = value; GeometryChanged(); this.DialogPropertyChanged("H"); }
        }

        /// <summary>
        /// Total depth, for example 0.700 + 0.150 = 0.850 with the defaults. It has no setter and
        /// is refreshed in the dialog by the H2 and Hc setters.
        /// </summary>
        public double H
        {
            get { return h2 + hc; }
        }
        
        public double Hc
        {
            get { return hc; }
            set { hc = value; GeometryChanged(); this.DialogPropertyChanged("H"); }
        }
        
        public double L
        {
            get { return l; }
            // l and r feed only Bc, so this setter and the R setter notify Bc; the rebuild they
            // trigger does not read l or r.
            set { l = value; GeometryChanged(); this.DialogPropertyChanged("Bc"); }
        }
        
        public double R
        {
            get { return r; }
            set { r = value; GeometryChanged(); this.DialogPropertyChanged("Bc"); }
        }

        /// <summary>
        /// Total width l + r + bw, for example 0.400 + 0.400 + 0.200 = 1.000 with the defaults.
        /// </summary>
        public double Bc
        {
            get { return l + r + bw; }
        }

        /// <summary>
        /// Replaces all eleven dimensions and rebuilds once. Unlike the setters, it raises no
        /// DialogPropertyChanged for H or Bc.
        /// </summary>
        public void SetDimensions(
            double bbf,
            double bbfh,
            double bbfh2,
            double hbf,
            double hbf2,
            double hbf3,
            double bw,
            double h2,
            double hc,
            double l,
            double r)
        {
            this.bbf = bbf;
            this.bbfh = bbfh;
            this.bbfh2 = bbfh2;
            this.hbf = hbf;
            this.hbf2 = hbf2;
            this.hbf3 = hbf3;
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.CreateGeometry();
        }

        /// <summary>
        /// Reports which FormType member this section maps to; the second class returns its own
        /// member.
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamTrevResI;
        }

        /* METHODS .................................................. */
        private void CreateGeometry()
        {
            GeometryChanged();
        }

        /* IRegion2D Interface ...................................... */
        public override object Clone()
        {
            // The eleven-value constructor first builds new parts and rebuilds them from the
            // dimensions. The initializer then replaces those parts with the results of cloning
            // this instance's parts.
            return new CompositeBeamTrevResI(bbf, bbfh, bbfh2, hbf, hbf2, hbf3, bw, h2, hc, l,r) {
                CrossSection_1stPart = (IRegion2D)CrossSection_1stPart.Clone(),
                CrossSection_2ndPart = (IRegion2D)CrossSection_2ndPart.Clone()
            };
        }

        /* PROTECTED METHODS .................................................. */
        protected override void GeometryChanged()
        {
            // as returns null for a part of any other type, and beam.BeginEdit or column.BeginEdit
            // then throws.
            BeamShapeTrevChamferHaunchD beam = CrossSection_1stPart as BeamShapeTrevChamferHaunchD;
            Rectangle2D column = CrossSection_2ndPart as Rectangle2D;

            // The eight beam values are all assigned between BeginEdit and EndEdit, so a single
            // edit on the beam covers them.
            beam.BeginEdit();
            beam.Bbf = bbf;
            beam.Bbfh = bbfh;
            beam.Bbfh2 = bbfh2;
            beam.Hbf = hbf;
            beam.Hbf2 = hbf2;
            beam.Hbf3 = hbf3;
            beam.Bw = bw;
            // The beam's H takes h2 only; hc does not enter the beam.
            beam.H = h2;
            beam.EndEdit();

            // No rectangle property is set between these calls, so the rectangle keeps whatever
            // size it already holds.
            column.BeginEdit();
            column.EndEdit();
            // Runs after both parts are updated, so the recentring works on the new beam
            // dimensions.
            this.RecalculateAllRegionsToCenterofGravity();
        }
    }


    /// <summary>
    /// Second variant with the same behaviour as the first. Its defaults give H = 0.380 + 0.150 =
    /// 0.530, and Bc is still 1.000.
    /// </summary>
    public class CompositeBeamTrevResI1 : Regions2D
    {
        /// <summary>
        /// Only bbf, hbf and h2 have different defaults here than in the first class.
        /// </summary>
        double bbf = 0.850;
        double bbfh = 0.030;
        double bbfh2 = 0.030;
        double hbf = 0.100;
        double hbf2 = 0.030;
        double hbf3 = 0.030;
        private double bw = 0.200;
        double h2 = 0.380;
        private double hc = 0.150;
        private double l = 0.400;
        private double r = 0.400;


        /// <summary>
        /// As in the first class, the parts must be a BeamShapeTrevChamferHaunchD and a
        /// Rectangle2D, or GeometryChanged throws; the field defaults then overwrite the supplied
        /// beam's dimensions.
        /// </summary>
        public CompositeBeamTrevResI1(
            IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            this.CreateGeometry();
        }
        public CompositeBeamTrevResI1()
            : base(new BeamShapeTrevChamferHaunchD(), new Rectangle2D(), null, null)
        {
            this.CreateGeometry();
        }

        public CompositeBeamTrevResI1(
            double bbf,
            double bbfh,
            double bbfh2,
            double hbf,
            double hbf2,
            double hbf3,
            double bw,
            double h2,
            double hc,
            double l,
            double r)
            : base(new BeamShapeTrevChamferHaunchD(), new Rectangle2D(), null, null)
        {
            this.bbf = bbf;
            this.bbfh = bbfh;
            this.bbfh2 = bbfh2;
            this.hbf = hbf;
            this.hbf2 = hbf2;
            this.hbf3 = hbf3;
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.CreateGeometry();
        }

        public CompositeBeamTrevResI1(double bbf, double bbfh, double bbfh2, double hbf, double hbf2, double hbf3, double bw, double h2, double hc, double l, double r, IMaterial material_1stPart, IMaterial material_2ndPart)
            : base(new BeamShapeTrevChamferHaunchD(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {
            this.bbf = bbf;
            this.bbfh = bbfh;
            this.bbfh2 = bbfh2;
            this.hbf = hbf;
            this.hbf2 = hbf2;
            this.hbf3 = hbf3;
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.CreateGeometry();
        }

        /* PROPERTIES .................................................. */
        public double Bbf
        {
            get { return bbf; }
            // As in the first class, each setter triggers a full rebuild per assignment.
            set { bbf = value; GeometryChanged(); }
        }

        public double Bbfh
        {
            get { return bbfh; }
            set { bbfh = value; GeometryChanged(); }
        }

        public double Bbfh2
        {
            get { return bbfh2; }
            set { bbfh2 = value; GeometryChanged(); }
        }

        public double Hbf
        {
            get { return hbf; }
            set { hbf = value; GeometryChanged(); }
        }

        public double Hbf2
        {
            get { return hbf2; }
            set { hbf2 = value; GeometryChanged(); }
        }

        public double Hbf3
        {
            get { return hbf3; }
            set { hbf3 = value; GeometryChanged(); }
        }

        public double Bw
        {
            get { return bw; }
            // Bw is one of the terms of Bc, so Bc is announced as changed.
            set { bw = value; this.GeometryChanged(); this.DialogPropertyChanged("Bc"); }
        }

        public double H2
        {
            get { return h2; }
            set { h2 = value; GeometryChanged(); this.DialogPropertyChanged("H"); }
        }

        public double Hc
        {
            get { return hc; }
            set { hc = value; GeometryChanged(); this.DialogPropertyChanged("H"); }
        }

        public double H
        {
            // Total depth, for example 0.380 + 0.150 = 0.530 with these defaults.
            get { return h2 + hc; }            
        }

        public double L
        {
            get { return l; }
            set { l = value; GeometryChanged(); this.DialogPropertyChanged("Bc"); }
        }

        public double R
        {
            get { return r; }
            set { r = value; GeometryChanged(); this.DialogPropertyChanged("Bc"); }
        }

        public double Bc
        {
            // Total width, for example 0.400 + 0.400 + 0.200 = 1.000.
            get { return l + r + bw; }
        }

        /// <summary>
        /// One rebuild for all eleven values, with no notifications for H or Bc.
        /// </summary>
        public void SetDimensions(
            double bbf,
            double bbfh,
            double bbfh2,
            double hbf,
            double hbf2,
            double hbf3,
            double bw,
            double h2,
            double hc,
            double l,
            double r)
        {
            this.bbf = bbf;
            this.bbfh = bbfh;
            this.bbfh2 = bbfh2;
            this.hbf = hbf;
            this.hbf2 = hbf2;
            this.hbf3 = hbf3;
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.CreateGeometry();
        }

        protected override FormType GetFormType()
        {
            // Distinguishes this variant from CompositeBeamTrevResI, which shares all other logic.
            return FormType.CompositeBeamTrevResI1;
        }

        /* METHODS .................................................. */
        private void CreateGeometry()
        {
            GeometryChanged();
        }

        /* IRegion2D Interface ...................................... */
        public override object Clone()
        {
            // The copy first builds and rebuilds new parts, then takes clones of this instance's
            // parts in their place.
            return new CompositeBeamTrevResI1(bbf, bbfh, bbfh2, hbf, hbf2, hbf3, bw, h2, hc, l, r)
            {
                CrossSection_1stPart = (IRegion2D)CrossSection_1stPart.Clone(),
                CrossSection_2ndPart = (IRegion2D)CrossSection_2ndPart.Clone()
            };
        }

        /* PROTECTED METHODS .................................................. */
        protected override void GeometryChanged()
        {
            // A part of another type yields null here, and the dereference below throws.
            BeamShapeTrevChamferHaunchD beam = CrossSection_1stPart as BeamShapeTrevChamferHaunchD;
            Rectangle2D column = CrossSection_2ndPart as Rectangle2D;

            beam.BeginEdit();
            beam.Bbf = bbf;
            beam.Bbfh = bbfh;
            beam.Bbfh2 = bbfh2;
            beam.Hbf = hbf;
            beam.Hbf2 = hbf2;
            beam.Hbf3 = hbf3;
            beam.Bw = bw;
            // h2 alone becomes the beam's H; hc is left out, as in the first class.
            beam.H = h2;
            beam.EndEdit();

            // An empty edit pass; no rectangle dimensions change.
            column.BeginEdit();
            column.EndEdit();
            // Recentres only after the beam values are in place.
            this.RecalculateAllRegionsToCenterofGravity();
        }
    }
}
