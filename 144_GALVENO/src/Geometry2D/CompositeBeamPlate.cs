/*
 * Describes a composite section of two rectangles that share the width b, the first of height h
 * and the second of height hc. The constructors, SetDimensions and the property setters store the
 * three dimensions and then run GeometryChanged. GeometryChanged resets each rectangle's offsets,
 * resizes it, shifts the second by h/2 + hc/2 in Z, and recentres all regions on the centre of
 * gravity. Both parts must be Rectangle2D, since they are cast with as and used without a null
 * check.
 */
using System;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Geometry2D
{
    public class CompositeBeamPlate : Regions2D
    {

        #region Private fields

        /// <summary>
        /// Dimensions of section
        /// </summary>
        double b = 1.0;
        /// <summary>
        /// The defaults give a total height of 0.06 + 0.14 = 0.20 with a width of 1.0.
        /// </summary>
        double h = 0.06;
        double hc = 0.14;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor with given value
        /// </summary>
        /// <param name="crossSection_1stPart"></param>
        /// <param name="crossSection_2ndPart"></param>
        /// <param name="material_1stPart"></param>
        /// <param name="material_2ndPart"></param>
        public CompositeBeamPlate(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, IMaterial material_1stPart = null, IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {
            // Only the first part's width and height and the second part's height are read. The
            // second part's own width is dropped and set to b by the rebuild.
            Rectangle2D timberBeam = crossSection_1stPart as Rectangle2D;
            Rectangle2D concreteBeam = crossSection_2ndPart as Rectangle2D;
            this.b = timberBeam.Width;
            this.h = timberBeam.Height;
            this.hc = concreteBeam.Height;
            CreateGeometry();
        }

        public CompositeBeamPlate()
            : base(new Rectangle2D(), new Rectangle2D())
        {
            CreateGeometry();
        }

        public CompositeBeamPlate(double b, double h, double hc)
            : base(new Rectangle2D(), new Rectangle2D())
        {

            this.b = b;
            this.h = h;
            this.hc = hc;
            CreateGeometry();
        }
        /// <summary>
        /// Constructor with given value
        /// </summary>
        /// <param name="material_1stPart"></param>
        /// <param name="material_2ndPart"></param>
        public CompositeBeamPlate(double b, double h, double hc, IMaterial material_1stPart, IMaterial material_2ndPart)
            : base(new Rectangle2D(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {
            this.b = b;
            this.h = h;
            this.hc = hc;
            CreateGeometry();
        }


        #endregion

        #region Public properties

        /// <summary>
        /// The width is shared, so the rebuild assigns b to both rectangles.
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
        public double H
        {
            get { return h; }
            set
            {
                h = value;
                GeometryChanged();
            }
        }
        public double Hc
        {
            get { return hc; }
            set
            {
                hc = value;
                GeometryChanged();
            }
        }
        #endregion

        /// <summary>
        /// Set dimension, change geometry, valid ratios, center section
        /// </summary>
        public void SetDimensions(double b, double h, double hc)
        {
            // All three values are stored before a single rebuild, and no dialog notification is
            // raised.
            this.b = b;
            this.h = h;
            this.hc = hc;
            CreateGeometry();
        }

        /// <summary>
        /// Get type of composite section
        /// </summary>
        /// <returns>FormType of section</returns>
        protected override FormType GetFormType()
        {
            return FormType.CompositeBeamPlate;
        }

        private void CreateGeometry()
        {
            GeometryChanged();
        }
        public override object Clone()
        {
            // The clone is rebuilt from b, h and hc only. Its default rectangles are then replaced
            // by clones of this section's parts, which must implement ICloneable.
            CompositeBeamPlate clone = new CompositeBeamPlate(b, h, hc);
            clone.CrossSection_1stPart = (IRegion2D)(CrossSection_1stPart as ICloneable).Clone();
            clone.CrossSection_2ndPart = (IRegion2D)(CrossSection_2ndPart as ICloneable).Clone();

            return clone;
        }

        /// <summary>
        /// Determines geometry of whole composite section applying any dimension change
        /// </summary>
        protected override void GeometryChanged()
        {
            Rectangle2D timberBeam = CrossSection_1stPart as Rectangle2D;
            Rectangle2D concreteBeam = CrossSection_2ndPart as Rectangle2D;

            timberBeam.BeginEdit();
            // Offsets are zeroed before resizing, so every rebuild starts from the same placement
            // whatever offsets the parts carried before.
            timberBeam.OffsetY = 0;
            timberBeam.OffsetZ = 0;
            timberBeam.Width = b;
            timberBeam.Height = h;
            timberBeam.EndEdit();

            concreteBeam.BeginEdit();
            concreteBeam.OffsetY = 0;
            concreteBeam.OffsetZ = 0;
            concreteBeam.Height = hc;
            concreteBeam.Width = b;
            concreteBeam.OffsetY = 0;
            // h/2 + hc/2 is the centre-to-centre distance of two rectangles of heights h and hc
            // stacked edge to edge. With the defaults this is 0.03 + 0.07 = 0.10.
            concreteBeam.OffsetZ = h / 2 + hc / 2;
            concreteBeam.EndEdit();

            //Recalculate all regions so that origin of regions2d will lay in COZ
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
