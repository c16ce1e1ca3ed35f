using System;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D.Shapes;
using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite section made of a haunched, chamfered I-section (first part) and a rectangular
    /// plate (second part). The fields below are the single source of dimensions, and
    /// GeometryChanged pushes them into both parts.
    /// </summary>
    public class CompositeBeamShapeChamf : Regions2D
    {

        // Dimensions - page 1        
        #region Variables & Properties

        private double bbf = 0.25;
        /// <summary>
        /// Width of bottom flange
        /// </summary>        
        public double Bbf
        {
            get
            {
                return bbf;
            }
            set
            {
                bbf = value;
                // Every setter rebuilds both parts and re-centres them, so setting several
                // properties in a row rebuilds once per property. Use SetDimensions to apply a
                // batch with a single rebuild.
                GeometryChanged();
            }
        }

        private double hbf = 0.18;
        /// <summary>
        /// Height of bottom flange
        /// </summary>        
        public double Hbf
        {
            get
            {
                return hbf;
            }
            set
            {
                hbf = value;
                GeometryChanged();
            }
        }

        private double hbfh = 0.03;
        /// <summary>
        /// Bottom flange height of fillet at web
        /// </summary>        
        public double Hbfh
        {
            get
            {
                return hbfh;
            }
            set
            {
                hbfh = value;
                GeometryChanged();
            }
        }

        private double bw = 0.16;
        /// <summary>
        /// Web width
        /// </summary>        
        public double Bw
        {
            get
            {
                return bw;
            }
            set
            {
                bw = value;
                GeometryChanged();
            }
        }

        private double bwh = 0.05;
        /// <summary>
        /// Web width of fillet
        /// </summary>        
        public double Bwh
        {
            get
            {
                return bwh;
            }
            set
            {
                bwh = value;
                GeometryChanged();
            }
        }

        private double h2 = 0.7;
        /// <summary>
        /// Height of I-beam part
        /// </summary>        
        public double H2
        {
            get
            {
                return h2;
            }
            set
            {
                h2 = value;
                GeometryChanged();
                // H is derived from h2 and hc and has no setter, so the dialog must be told
                // separately that its value moved.
                DialogPropertyChanged("H");
            }
        }

        /// <summary>
        /// Overall height of cross-section
        /// </summary>        
        public double H
        {
            get
            {
                return h2 + hc;
            }
        }

        private double htfh = 0.03;
        /// <summary>
        /// Top flange height of fillet at web
        /// </summary>        
        public double Htfh
        {
            get
            {
                return htfh;
            }
            set
            {
                htfh = value;
                GeometryChanged();
            }
        }

        private double htf = 0.18;
        /// <summary>
        /// Top flange height
        /// </summary>        
        public double Htf
        {
            get
            {
                return htf;
            }
            set
            {
                htf = value;
                GeometryChanged();
            }
        }

        private double btf = 0.5;
        /// <summary>
        /// Top flange width
        /// </summary>        
        public double Btf
        {
            get
            {
                return btf;
            }
            set
            {
                btf = value;
                GeometryChanged();
                // Bc = l + r + btf, so changing the top flange width also changes the reported
                // plate width.
                DialogPropertyChanged("Bc");
            }
        }

        private double hc = 0.1;
        /// <summary>
        /// Height of supplementary plate part
        /// </summary>        
        public double Hc
        {
            get
            {
                return hc;
            }
            set
            {
                hc = value;
                GeometryChanged();
                DialogPropertyChanged("H");
            }
        }

        private double l = 0.25;
        /// <summary>
        /// Plate overhang on the left, measured from the top flange edge. Plate width is l + btf +
        /// r.
        /// </summary>
        public double L
        {
            get
            {
                return l;
            }
            set
            {
                l = value;
                GeometryChanged();
                // Bc depends on l, so the dialog is told to refresh it.
                DialogPropertyChanged("Bc");
            }
        }

        private double r = 0.25;
        public double R
        {
            get
            {
                return r;
            }
            set
            {
                r = value;
                GeometryChanged();
                DialogPropertyChanged("Bc");
            }
        }

        /// <summary>
        /// Width of supplementary plate part
        /// </summary>        
        public double Bc
        {
            get
            {
                // Example with the defaults: 0.25 + 0.25 + 0.5 = 1.0.
                return l + r + btf;
            }
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle from two given regions
        /// </summary>
        /// <param name="crossSection_1stPart">I-section with haunch and chamfers</param>
        /// <param name="crossSection_2ndPart">Recatnagle 2D</param>
        public CompositeBeamShapeChamf(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart,
            GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {

            // Requires a BeamShapeIHaunchChamfer and a Rectangle2D. With any other type the 'as'
            // cast yields null and the first member access below throws NullReferenceException.
            BeamShapeIHaunchChamfer sub1 = crossSection_1stPart as BeamShapeIHaunchChamfer;
            Rectangle2D sub2 = crossSection_2ndPart as Rectangle2D;

            bbf = sub1.Bbf;
            hbf = sub1.Hbf;
            hbfh = sub1.Hbfh;
            bw = sub1.Bw;
            bwh = sub1.Bwh;
            h2 = sub1.H;
            htfh = sub1.Htfh;
            htf = sub1.Htf;
            btf = sub1.Btf;

            System.Windows.Point start_b = sub2.Outline.StartPoint;
            System.Windows.Point start_a = sub1.Outline.StartPoint;
            hc = sub2.Height;
            // l is recovered from the horizontal offset between the outline start points of the
            // two parts, so the existing placement of the parts determines the overhangs.
            l = (start_a - start_b).X;

            // The right overhang is whatever plate width remains. Example: width 1.0, btf 0.5, l
            // 0.2 gives r = 0.3. A plate narrower than btf + l gives a negative r.
            r = sub2.Width - btf - l;


            // Rebuilds the passed-in parts from the extracted values, which also re-centres them.
            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle
        /// </summary>
        public CompositeBeamShapeChamf()
            : base(new BeamShapeIHaunchChamfer(), new Rectangle2D(), null, null)
        {

            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle with given dimensions
        /// </summary>
        /// <param name="bbf">Width of Bottom flange</param>
        /// <param name="hbf">Height of Bottom flange</param>
        /// <param name="hbfh">Bottom flange height of fillet at web</param>
        /// <param name="bw">Web width</param>
        /// <param name="bwh">Web width of fillet</param>
        /// <param name="h2">Height of I-section part</param>
        /// <param name="htfh">Top flange height of fillet at web</param>
        /// <param name="htf">Top flange height</param>
        /// <param name="btf">Top flange width</param>
        /// <param name="hc">Height of supplementary plate part</param>

        /// <param name="l">Distance of web from left edge of supplementary plate part</param>
        /// <param name="r">Distance of web from right edge of supplementary plate part</param>
        public CompositeBeamShapeChamf(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double bwh,
        double h2,
        double htfh,
        double htf,
        double btf,

        double hc,

        double l,
        double r)
            : base(new BeamShapeIHaunchChamfer(), new Rectangle2D(), null, null)
        {


            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.bwh = bwh;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;

            this.hc = hc;
            this.l = l;
            this.r = r;

            // Fields are assigned directly, not through the setters, so the geometry is built once
            // here instead of once per value.
            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle with given dimensions
        /// </summary>
        /// <param name="bbf">Width of Bottom flange</param>
        /// <param name="hbf">Height of Bottom flange</param>
        /// <param name="hbfh">Bottom flange height of fillet at web</param>
        /// <param name="bw">Web width</param>
        /// <param name="bwh">Web width of fillet</param>
        /// <param name="h2">Height of I-section part</param>
        /// <param name="htfh">Top flange height of fillet at web</param>
        /// <param name="htf">Top flange height</param>
        /// <param name="btf">Top flange width</param>
        /// <param name="hc">Height of supplementary plate part</param>

        /// <param name="l">Distance of web from left edge of supplementary plate part</param>
        /// <param name="r">Distance of web from right edge of supplementary plate part</param>
        /// <param name="material_1stPart">I-section material</param>      
        /// <param name="material_2ndPart">Plate material</param>    
        public CompositeBeamShapeChamf(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double bwh,
        double h2,
        double htfh,
        double htf,
        double btf,

        double hc,

        double l,
        double r,
GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new BeamShapeIHaunchChamfer(), new Rectangle2D(), material_1stPart, material_2ndPart)
        {


            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.bwh = bwh;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;

            this.hc = hc;
            this.l = l;
            this.r = r;

            CreateGeometry();
        }
        #endregion

        /// <summary>
        /// Can be used to edit dimensions at once without inicialization of GeometryChanged() for each property
        /// </summary>
        public void SetDimensions(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double bwh,
        double h2,
        double htfh,
        double htf,
        double btf,

        double hc,

        double l,
        double r)
        {


            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;
            this.bwh = bwh;
            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;

            this.hc = hc;
            this.l = l;
            this.r = r;

            CreateGeometry();
        }

        protected override GALVENO.Geometry2D.FormType GetFormType()
        {
            return FormType.CompositeBeamShapeChamf;
        }

        private void CreateGeometry()
        {

            GeometryChanged();
        }

        public override object Clone()
        {
            // Argument order here must match the constructor: hc, then l, then r.
            return new CompositeBeamShapeChamf(
                this.bbf,
        this.hbf,
        this.hbfh,
        this.bw,
        this.bwh,
        this.h2,
        this.htfh,
        this.htf,
        this.btf,

        this.hc,

        this.l,
        this.r,
        this.Material_1stPart,
        this.Material_2ndPart
                )
            {
                CrossSection_1stPart = (IRegion2D)((ICloneable)this.CrossSection_1stPart).Clone(),
                CrossSection_2ndPart = (IRegion2D)((ICloneable)this.CrossSection_2ndPart).Clone()

            };
        }

        protected override void GeometryChanged()
        {
            // Casts assume the parts still have the types set by the constructors. Any other type
            // assigned to CrossSection_1stPart or CrossSection_2ndPart makes them null here.
            BeamShapeIHaunchChamfer sub1 = CrossSection_1stPart as BeamShapeIHaunchChamfer;
            Rectangle2D sub2 = CrossSection_2ndPart as Rectangle2D;

            // BeginEdit/EndEdit groups the assignments so the I-section is rebuilt with all values
            // together.
            sub1.BeginEdit();
            //I section
            sub1.Bbf = bbf;
            sub1.Hbf = hbf;
            sub1.Hbfh = hbfh;
            sub1.Bw = bw;
            sub1.H = h2;
            sub1.Htfh = htfh;
            sub1.Htf = htf;
            sub1.Btf = btf;
            sub1.Bwh = bwh;
            sub1.EndEdit();

            // The I-section must be finished first because the plate position reads sub1's bounds.
            sub2.BeginEdit();
            //Plate
            double d = (r - l) / 2;

            // The plate is centred hc/2 beyond sub1's Bounds.Bottom edge, so its edge touches the
            // I-section there. The horizontal shift d = (r - l)/2 offsets the plate centre towards
            // the larger overhang. Example: l 0.2, r 0.3 gives d = 0.05.
            sub2.SetPosition(d, hc / 2 + sub1.Outline.Bounds.Bottom);
            sub2.Height = hc;
            sub2.Width = l + r + btf;

            sub2.EndEdit();

            // Runs last, after both parts have final sizes and positions, so the common centre of
            // gravity is computed from the complete section.
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
