/*
 * Builds a two-part composite section from an I-shaped head (ShapeIBase) and an asymmetric T foot
 * (ShapeTAssym), using thirteen dimension fields. The constructors, SetDimensions and each
 * property setter store dimensions and then call GeometryChanged. GeometryChanged copies the
 * fields into both parts inside BeginEdit/EndEdit, moves the foot by the gap between the foot's
 * top bound and the head's bottom bound, and then recentres all regions on the centre of gravity.
 * H and Bc are computed from the fields when read, and setters whose field feeds them raise
 * DialogPropertyChanged for that name after the rebuild. Both parts must be of these two shape
 * types, because every step casts them with as and then uses the result.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D.Shapes;
namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite section nearly identical to normal IGen shape, only top flanges is rotated by 90 degrees
    /// </summary>
    public class CompositeBeamIgenT : Regions2D
    {
        #region Private fields
        /// <summary>
        /// The fields are the single source for both parts, and GeometryChanged copies them into
        /// the shapes. With these defaults H = 0.8 + 0.15 + 0.05 = 1.0 and Bc = 0.25 + 0.25 + 0.45
        /// = 0.95.
        /// </summary>
        private double bbf = 0.25;
        private double hbf = 0.18;
        private double hbfh = 0.03;
        private double bw = 0.16;
        private double h2 = 0.8;
        private double htfh = 0.03;
        private double htf = 0.18;
        private double btf = 0.45;
        private double hc = 0.15;
        private double l = 0.25;
        private double r = 0.25;
        private double hn = 0.05;
        private double bn = 0.16;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with given value
        /// </summary>
        /// <param name="crossSection_1stPart"></param>
        /// <param name="crossSection_2ndPart"></param>
        /// <param name="material_1stPart"></param>
        /// <param name="material_2ndPart"></param>
        public CompositeBeamIgenT(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            // The given parts are kept, and their current dimensions are read back into the fields
            // so the rebuild below reproduces them. A part of another type makes the cast yield
            // null, and the first property read then throws a NullReferenceException.
            ShapeIBase head = crossSection_1stPart as ShapeIBase;
            ShapeTAssym foot = crossSection_2ndPart as ShapeTAssym;
            // The head's Bh becomes btf, the same width that GeometryChanged splits into the
            // foot's two inner halves.
            this.btf = head.Bh;
            this.bbf = head.Bs;
            this.hbfh = head.Bfh;
            this.bw = head.Tw;
            this.h2 = head.H;
            this.htfh = head.Tfh;
            this.htf = head.Th;
            this.hbf = head.Ts;
            this.hc = foot.Tfl;
            this.l = foot.Bfl;
            this.r = foot.Bfr;

            // This inverts foot.H = hn + hc from GeometryChanged, where Tfl is set to hc. A foot
            // with H 0.2 and Tfl 0.15 gives hn 0.05.
            this.hn = foot.H - foot.Tfl;
            this.bn = foot.Tw;
            CreateGeometry();
        }

        /// <summary>
        /// Keeps the field initializer values, which the new default parts receive in
        /// CreateGeometry.
        /// </summary>
        public CompositeBeamIgenT()
            : base(new ShapeIBase(), new ShapeTAssym(), null, null)
        {
            CreateGeometry();
        }

        /// <summary>
        /// The fields are assigned after the base constructor has stored fresh default parts.
        /// CreateGeometry then reshapes those parts to these values.
        /// </summary>
        public CompositeBeamIgenT(double bbf, double hbf, double hbfh, double bw, double h2, double htfh, double htf, double btf, double hc, double l, double r, double hn, double bn)
            : base(new ShapeIBase(), new ShapeTAssym())
        {

            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;

            CreateGeometry();
        }

        /// <summary>
        /// Constructor with given value
        /// </summary>
        /// <param name="material_1stPart"></param>
        /// <param name="material_2ndPart"></param>
        public CompositeBeamIgenT(double bbf, double hbf, double hbfh, double bw, double h2, double htfh, double htf, double btf, double hc, double l, double r, double hn, double bn, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, IMaterial material_2ndPart)
            : base(new ShapeIBase(), new ShapeTAssym(), material_1stPart, material_2ndPart)
        {

            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;

            CreateGeometry();
        }
        #endregion

        #region Public properties

        public double Bbf
        {
            get { return bbf; }
            set
            {
                bbf = value;
                GeometryChanged();
            }
        }
        public double Hbf
        {
            get { return hbf; }
            set
            {
                hbf = value;
                GeometryChanged();
            }
        }
        public double Hbfh
        {
            get { return hbfh; }
            set
            {
                hbfh = value;
                GeometryChanged();
            }
        }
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
        /// h2 is part of the derived H, so the dialog is told to refresh H once the geometry has
        /// been rebuilt.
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
        public double Htfh
        {
            get { return htfh; }
            set
            {
                htfh = value;
                GeometryChanged();
            }
        }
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
        /// btf sets the head's Bh and both inner halves of the foot, and it is part of Bc, hence
        /// the Bc notification.
        /// </summary>
        public double Btf
        {
            get { return btf; }
            set
            {
                btf = value;
                GeometryChanged();
                DialogPropertyChanged("Bc");
            }
        }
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
        /// Sums the same widths handed to the foot in GeometryChanged: l, r and the two btf/2
        /// halves.
        /// </summary>
        public double Bc { get { return l + r + btf; } }
        public double Hn
        {
            get { return hn; }
            set
            {
                hn = value;
                GeometryChanged();
            }
        }

        public double Bn
        {
            get { return bn; }
            set
            {
                bn = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// The total height stacks the head height h2 on the foot height hc + hn.
        /// </summary>
        public double H { get { return h2 + hc + hn; } }
        #endregion

        /// <summary>
        /// Set dimension, change geometry, valid ratios, center section
        /// </summary>
        public void SetDimensions(double bbf, double hbf, double hbfh, double bw, double h2, double htfh, double htf, double btf, double hc, double l, double r, double hn, double bn)
        {
            // All thirteen fields are stored before a single rebuild, so no mix of old and new
            // dimensions is laid out in between. No dialog notification is raised here.
            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;
            CreateGeometry();
        }

        /// <summary>
        /// Get type of composite section
        /// </summary>
        /// <returns>FormType of section</returns>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamIgenT;
        }

        /// <summary>
        /// Only delegates to GeometryChanged, so the constructors and SetDimensions share one
        /// layout path.
        /// </summary>
        private void CreateGeometry()
        {
            GeometryChanged();
        }

        public override object Clone()
        {
            // The clone is built from this section's dimensions, which lays out its default parts.
            // Those parts are then replaced by clones of this section's parts, and both parts must
            // implement ICloneable for the calls to succeed.
            CompositeBeamIgenT clone = new CompositeBeamIgenT(bbf, hbf, hbfh, bw, h2, htfh, htf, btf, hc, l, r, hn, bn);
            clone.CrossSection_1stPart = (IRegion2D)(CrossSection_1stPart as ICloneable).Clone();
            clone.CrossSection_2ndPart = (IRegion2D)(CrossSection_2ndPart as ICloneable).Clone();

            return clone;
        }

        /// <summary>
        /// Determines geometry of whole composite section applying any dimension change
        /// </summary>
        protected override void GeometryChanged()
        {
            ShapeIBase head = CrossSection_1stPart as ShapeIBase;
            ShapeTAssym foot = CrossSection_2ndPart as ShapeTAssym;
            //edit head part geometry
            //This will prevent "recalculate to center of gravity"
            head.BeginEdit();
            head.Bh = btf;
            head.Bs = bbf;
            head.H = h2;
            head.Th = htf;
            head.Ts = hbf;
            head.Tw = bw;
            head.Tfh = htfh;
            head.Bfh = hbfh;
            head.EndEdit();

            foot.BeginEdit();
            // Both flange thicknesses are hc and the total foot height is hc + hn, so the part
            // below the flanges is hn tall. The two inner flange widths each take half of btf.
            foot.H = hn + hc;
            foot.Bfl = l;
            foot.Bfr = r;
            foot.Bfrr = btf / 2;
            foot.Bfll = btf / 2;
            foot.Tfl = hc;
            foot.Tfr = hc;
            foot.Tw = bn;
            foot.EndEdit();

            // Both bounds are read after EndEdit, so they reflect the new dimensions. The vertical
            // shift is the foot's top bound minus the head's bottom bound.
            double heightAlligment = foot.Outline.Bounds.Top - head.Outline.Bounds.Bottom;
            // The horizontal component adds half the stem width bn to the X of the foot outline's
            // start point.
            Shapes.ShapeHelper.MoveRegion2D(foot, new Vector(foot.Outline.StartPoint.X + bn / 2, heightAlligment));

            //Recalculate all regions so that origin of regions2d will lay in COZ
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
