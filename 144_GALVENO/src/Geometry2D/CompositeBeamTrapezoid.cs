using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite beam with trapezoid shape
    /// </summary>
    public class CompositeBeamTrapezoid : Regions2D
    {
        #region Data

        /// <summary>
        /// Trapezoid down with
        /// </summary>
        private double bb = 0.4;

        /// <summary>
        /// Trapezoid top width
        /// </summary>
        private double bt = 0.5;

        /// <summary>
        /// Trapezoid heigt
        /// </summary>
        private double h2 = 0.5;

        /// <summary>
        /// Slab height
        /// </summary>
        private double hc = 0.1;

        /// <summary>
        /// Left stronger
        /// </summary>
        private double l = 0.25;

        /// <summary>
        /// Right stronger
        /// </summary>
        private double r = 0.25;

        #endregion Data

        #region Constructors

        /// <summary>
        /// Creates new instance
        /// </summary>
        /// <param name="crossSection_1stPart">1st Part of crossection</param>
        /// <param name="crossSection_2ndPart">2nd part of crossection</param>
        /// <param name="material_1stPart">Material of 1st part</param>
        /// <param name="material_2ndPart">Material of 2nd part</param>
        public CompositeBeamTrapezoid(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            // The parts must be a Trapezoid1 and a Rectangle2D; any other type gives null and the
            // next lines throw.
            var p1 = crossSection_1stPart as Trapezoid1;
            var p2 = crossSection_2ndPart as Rectangle2D;

            bb = p1.Bb;
            bt = p1.Bt;
            h2 = p1.H;

            // The left slab overhang is the horizontal distance from the slab start point to the
            // end of trapezoid outline segment 2, so it relies on that segment order.
            var top = (Point)p2.Outline.StartPoint;
            var bottom = (Point)p1.Outline.Segments[2].EndPoint;
            hc = p2.Height;
            l = (bottom - top).X;
            // The right overhang is what remains of the slab width, so width 1.0, bt = 0.5 and l =
            // 0.25 give r = 0.25.
            r = (p2.Width - bt - l);

            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamTrapezoid()
            : base(new Trapezoid1(), new Rectangle2D())
        {
            // The defaults give H = 0.5 + 0.1 = 0.6 and Bc = 0.5 + 0.25 + 0.25 = 1.0.
            CreateGeometry();
        }

        /// <summary>
        /// Creates new instance
        /// </summary>
        public CompositeBeamTrapezoid(double bb, double bt, double h2, double hc, double l, double r)
            : base(new Trapezoid1(), new Rectangle2D())
        {
            this.bb = bb;
            this.bt = bt;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            CreateGeometry();
        }

        /// <summary>
        /// Constructor for material
        /// </summary>
        /// <param name="material_1stPart">material for 1st part</param>
        /// <param name="material_2ndPart">material for 2nd part</param>
        public CompositeBeamTrapezoid(double bb, double bt, double h2, double hc, double l, double r,
                                     GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new Trapezoid1(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {
            this.bb = bb;
            this.bt = bt;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;

            CreateGeometry();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Trapezoid down 
        /// </summary>
        [GALVENO.DataModel.Interpolable]
        public double Bb
        {
            get { return bb; }
            set
            {
                bb = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Trapezoid Top
        /// </summary>
        [GALVENO.DataModel.Interpolable]
        public double Bt
        {
            get { return bt; }
            set
            {
                bt = value;
                GeometryChanged();
                // Bc is derived from bt, so bound views are told it changed too.
                DialogPropertyChanged("Bc");
            }
        }

        /// <summary>
        /// Trapezoid Height
        /// </summary>
        [GALVENO.DataModel.Interpolable]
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
        /// Total height H
        /// </summary>
        [GALVENO.DataModel.Interpolable]
        public double H
        {
            get { return h2 + hc; }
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
        /// Left stronger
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
        /// Right stronger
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
        /// with of the slab
        /// </summary>
        public double Bc
        {
            // The slab covers the trapezoid top plus both overhangs.
            get { return bt + l + r; }
        }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Sets the dimensions of this trapezoid.
        /// </summary>
        public void SetDimensions(double bb, double bt, double h2, double hc, double l, double r)
        {
            this.bb = bb;
            this.bt = bt;
            this.h2 = h2;
            this.hc = hc;
            this.l = l;
            this.r = r;
            // All fields are assigned before the single rebuild.
            CreateGeometry();
        }

        /// <summary>
        /// Returns form
        /// </summary>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamTrapezoid;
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
            var cs = new CompositeBeamTrapezoid(bb, bt, h2, hc, l, r);
            cs.CrossSection_1stPart = (this.CrossSection_1stPart as System.ICloneable).Clone() as IRegion2D;
            cs.CrossSection_2ndPart = (this.CrossSection_2ndPart as System.ICloneable).Clone() as IRegion2D;
            return cs;
        }

        /// <summary>
        /// Updates the geometry
        /// </summary>
        protected override void GeometryChanged()
        {
            var tr = CrossSection_1stPart as Trapezoid1;
            var rect = CrossSection_2ndPart as Rectangle2D;

            // The trapezoid is rebuilt first because the slab position below reads its bounds.
            tr.BeginEdit();
            tr.H = h2;
            tr.Bt = bt;
            tr.Bb = bb;
            tr.EndEdit();

            rect.BeginEdit();
            // Centring the slab at (r - l) / 2 sets its left edge at -bt/2 - l and its right edge
            // at bt/2 + r; for example l = 0.25, r = 0.35 and bt = 0.5 give x = 0.05 and edges at
            // -0.5 and 0.6.
            double x = (r - l) / 2;
            // Bounds.Bottom is the largest Y of the trapezoid, so a centre half a slab height
            // beyond it seats the slab edge on that side.
            rect.SetPosition(x, hc / 2 + tr.Outline.Bounds.Bottom);
            rect.Width = Bc;
            rect.Height = hc;
            rect.EndEdit();

            // Recentring runs last so the centre of gravity reflects the slab at its final
            // position.
            RecalculateAllRegionsToCenterofGravity();
        }

        #endregion Functions
    }
}
