using System;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D.Shapes;
using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite section made of a general I-section (ShapeIBase) and a rectangular plate. It has
    /// no web fillet width, unlike the chamfered variants.
    /// </summary>
    public class CompositeBeamShapeIgen : Regions2D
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


        private double h2 = 0.8;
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
                DialogPropertyChanged("H");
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

        private double btf = 0.45;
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
                // Bc = l + r + btf, so the dialog must refresh the derived plate width.
                DialogPropertyChanged("Bc");
            }
        }

        private double l = 0.25;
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
        /// Overall height of cross-section
        /// </summary>        
        public double H
        {
            get
            {
                // Example with the defaults: 0.8 + 0.15 = 0.95.
                return h2 + hc;
            }
        }

        private double hc = 0.15;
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

        /// <summary>
        /// Width of supplementary plate part
        /// </summary>        
        public double Bc
        {
            get
            {
                // Example with the defaults: 0.25 + 0.25 + 0.45 = 0.95.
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
        public CompositeBeamShapeIgen(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart,
            GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {

            // Requires a ShapeIBase and a Rectangle2D. Otherwise the casts give null and the reads
            // below throw.
            ShapeIBase sub1 = crossSection_1stPart as ShapeIBase;
            Rectangle2D sub2 = crossSection_2ndPart as Rectangle2D;

            // ShapeIBase uses its own member names. This mapping must stay the exact inverse of
            // the one in GeometryChanged, or a round trip changes the dimensions.
            btf = sub1.Bh;
            bbf = sub1.Bs;
            hbfh = sub1.Bfh;
            bw = sub1.Tw;
            h2 = sub1.H;
            htfh = sub1.Tfh;
            htf = sub1.Th;
            hbf = sub1.Ts;

            System.Windows.Point start_b = sub2.Outline.StartPoint;
            System.Windows.Point start_a = sub1.Outline.StartPoint;
            hc = sub2.Height;
            // The left overhang is taken from the horizontal offset of the outline start points.
            l = (start_a - start_b).X;

            // Example: plate width 0.95, btf 0.45, l 0.25 gives r = 0.25.
            r = sub2.Width - btf - l;


            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle
        /// </summary>
        public CompositeBeamShapeIgen()
            : base(new ShapeIBase(), new Rectangle2D(), null, null)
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
        /// <param name="h2">Height of I-section part</param>
        /// <param name="htfh">Top flange height of fillet at web</param>
        /// <param name="htf">Top flange height</param>
        /// <param name="btf">Top flange width</param>
        /// <param name="hc">Height of supplementary plate part</param>

        /// <param name="l">Distance of web from left edge of supplementary plate part</param>
        /// <param name="r">Distance of web from right edge of supplementary plate part</param>
        public CompositeBeamShapeIgen(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double h2,
        double htfh,
        double htf,
        double btf,
        double l,
        double r,

        double hc)
            : base(new ShapeIBase(), new Rectangle2D(), null, null)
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

            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle with given dimensions
        /// </summary>
        /// <param name="bbf">Width of Bottom flange</param>
        /// <param name="hbf">Height of Bottom flange</param>
        /// <param name="hbfh">Bottom flange height of fillet at web</param>
        /// <param name="bw">Web width</param>
        /// <param name="h2">Height of I-section part</param>
        /// <param name="htfh">Top flange height of fillet at web</param>
        /// <param name="htf">Top flange height</param>
        /// <param name="btf">Top flange width</param>
        /// <param name="hc">Height of supplementary plate part</param>

        /// <param name="l">Distance of web from left edge of supplementary plate part</param>
        /// <param name="r">Distance of web from right edge of supplementary plate part</param>
        /// <param name="material_1stPart">I-section material</param>      
        /// <param name="material_2ndPart">Plate material</param>    
        public CompositeBeamShapeIgen(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double h2,
        double htfh,
        double htf,
        double btf,
        double l,
        double r,

        double hc,
GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new ShapeIBase(), new Rectangle2D(), material_1stPart, material_2ndPart)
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
        double h2,
        double htfh,
        double htf,
        double btf,
        double l,
        double r,

        double hc)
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

            CreateGeometry();
        }

        protected override GALVENO.Geometry2D.FormType GetFormType()
        {
            return FormType.CompositeBeamShapeIgen;
        }

        private void CreateGeometry()
        {

            GeometryChanged();
        }

        public override object Clone()
        {
            // Arguments follow the constructor order l, r, hc.
            return new CompositeBeamShapeIgen(
                this.bbf,
        this.hbf,
        this.hbfh,
        this.bw,
        this.h2,
        this.htfh,
        this.htf,
        this.btf,
        this.l,
        this.r,

        this.hc)
            {
                CrossSection_1stPart = (IRegion2D)((ICloneable)this.CrossSection_1stPart).Clone(),
                CrossSection_2ndPart = (IRegion2D)((ICloneable)this.CrossSection_2ndPart).Clone()

            };
        }

        protected override void GeometryChanged()
        {
            ShapeIBase sub1 = CrossSection_1stPart as ShapeIBase;
            Rectangle2D sub2 = CrossSection_2ndPart as Rectangle2D;

            // All ShapeIBase members are set inside one edit block, so the I-section is rebuilt
            // once with consistent values.
            sub1.BeginEdit();

            sub1.Bh = btf;
            sub1.Bs = bbf;

            sub1.H = h2;
            sub1.Th = htf;
            sub1.Ts = hbf;
            sub1.Tw = bw;
            sub1.Tfh = htfh;
            sub1.Bfh = hbfh;
            sub1.EndEdit();

            // The plate is placed only after sub1.EndEdit so its bounds are current.
            sub2.BeginEdit();
            //Plate

            double d = (r - l) / 2;
            // The plate centre is hc/2 beyond sub1's Bounds.Bottom. The horizontal shift (r - l)/2
            // moves it towards the larger overhang. Example: l 0.25, r 0.35 gives 0.05.
            sub2.SetPosition(d, hc / 2 + sub1.Outline.Bounds.Bottom);
            sub2.Height = hc;
            sub2.Width = l + r + btf;

            sub2.EndEdit();


            // Re-centring comes last so it sees both parts in their final places.
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
