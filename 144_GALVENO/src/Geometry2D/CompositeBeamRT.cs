using System;
using System.Windows;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite section combining normal Rectangular and Assymetic T section cross-section shapes.
    /// </summary>
    public class CompositeBeamRT : Regions2D
    {

        #region Private fields

        /// <summary>
        /// Default dimensions. The parameterless constructor and the constructor that takes parts
        /// keep these values.
        /// </summary>
        double bw = 0.4;
        double h2 = 0.8;
        double hc = 0.15;
        double l = 0.4;
        double r = 0.4;
        double bn = 0.2;
        double hn = 0.05;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor with given value
        /// </summary>
        /// <param name="crossSection_1stPart"></param>
        /// <param name="crossSection_2ndPart"></param>
        /// <param name="material_1stPart"></param>
        /// <param name="material_2ndPart"></param>
        public CompositeBeamRT(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, IMaterial material_1stPart = null, IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            // The given parts are reshaped from the field defaults, not from their own dimensions.
            CreateGeometry();
        }

        public CompositeBeamRT()
            : base(new Rectangle2D(), new ShapeTAssym())
        {
            CreateGeometry();
        }

        public CompositeBeamRT(double bw, double h2, double hc, double l, double r, double bn, double hn)
            : base(new Rectangle2D(), new ShapeTAssym())
        {
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.bn = bn;
            this.hn = hn;
            CreateGeometry();
        }
        /// <summary>
        /// Constructor with given value
        /// </summary>
        /// <param name="material_1stPart"></param>
        /// <param name="material_2ndPart"></param>
        public CompositeBeamRT(double bw, double h2, double hc, double l, double r, double bn, double hn, IMaterial material_1stPart, IMaterial material_2ndPart)
            : base(new Rectangle2D(), new ShapeTAssym(), material_1stPart, material_2ndPart)
        {
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.bn = bn;
            this.hn = hn;

            CreateGeometry();
        }
        #endregion

        #region Public properties

        public double Bw
        {
            get { return bw; }
            set
            {
                bw = value;
                GeometryChanged();
                // Bw is part of the total width Bc, so the dialog is told that Bc changed.
                DialogPropertyChanged("Bc");
            }
        }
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

        public double Bn
        {
            get { return bn; }
            set
            {
                bn = value;
                GeometryChanged();
            }
        }

        public double Hn
        {
            get { return hn; }
            set
            {
                hn = value;
                GeometryChanged();
                // Hn is part of H, so H is reported as changed.
                DialogPropertyChanged("H");
            }
        }

        /// <summary>
        /// The total width is bw + l + r. The second plus is a unary plus and adds nothing. With
        /// the defaults the total is 0.4 + 0.4 + 0.4 = 1.2.
        /// </summary>
        public double Bc { get { return bw + + l + r; } }

        /// <summary>
        /// With the defaults, H is 0.8 + 0.05 + 0.15 = 1.0.
        /// </summary>
        public double H { get { return h2 + hn + hc; } }
        #endregion

        /// <summary>
        /// Set dimension, change geometry, valid ratios, center section
        /// </summary>
        public void SetDimensions(double bw, double h2, double hc, double l, double r, double bn, double hn)
        {
            this.bw = bw;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            this.bn = bn;
            this.hn = hn;
            CreateGeometry();
        }

        /// <summary>
        /// Get type of composite section
        /// </summary>
        /// <returns>FormType of section</returns>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamRT;
        }

        private void CreateGeometry()
        {
            GeometryChanged();
        }

        public override object Clone()
        {
            // The materials are passed on. The parts assigned below replace the default parts.
            CompositeBeamRT clone = new CompositeBeamRT(bw, h2, hc, l, r, bn, hn, Material_1stPart, Material_2ndPart);
            clone.CrossSection_1stPart = (IRegion2D)(CrossSection_1stPart as ICloneable).Clone();
            clone.CrossSection_2ndPart = (IRegion2D)(CrossSection_2ndPart as ICloneable).Clone();

            return clone;
        }

        /// <summary>
        /// Determines geometry of whole composite section applying any dimension change
        /// </summary>
        protected override void GeometryChanged()
        {
            // The parts must be a Rectangle2D and a ShapeTAssym. Otherwise these casts give null
            // and the edits below throw.
            Rectangle2D timberBeam = CrossSection_1stPart as Rectangle2D;
            ShapeTAssym concreteBeam = CrossSection_2ndPart as ShapeTAssym;

            timberBeam.BeginEdit();
            timberBeam.Width = bw;
            timberBeam.Height = h2;
            timberBeam.EndEdit();

            concreteBeam.BeginEdit();
            // The T height covers the flange hc plus the part hn below it. With the defaults that
            // is 0.05 + 0.15 = 0.2.
            concreteBeam.H = hn + hc;
            concreteBeam.Bfl = l;
            concreteBeam.Bfr = r;
            concreteBeam.Tfl = hc;
            // Both flange thicknesses are hc, which keeps the flange level across the width.
            concreteBeam.Tfr = hc;
            concreteBeam.Tw = bn;
            concreteBeam.EndEdit();

            // The T part is shifted so that its lowest edge lies on the top of the rectangle, as
            // H = h2 + hn + hc counts both parts one above the other.
            double heightAlligment = concreteBeam.Outline.Bounds.Top - timberBeam.Outline.Bounds.Bottom;
            // The horizontal shift is taken from the T start point plus half the stem width bn.
            Shapes.ShapeHelper.MoveRegion2D(concreteBeam, new Vector(concreteBeam.Outline.StartPoint.X + bn / 2, heightAlligment));

            //Recalculate all regions so that origin of regions2d will lay in COZ
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
