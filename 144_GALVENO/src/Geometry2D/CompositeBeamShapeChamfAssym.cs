using System;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D.Shapes;
using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite section made of an asymmetric haunched, chamfered I-section and a rectangular
    /// plate. The top flange width is derived from its left and right outstands.
    /// </summary>
    public class CompositeBeamShapeChamfAssym : Regions2D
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
                // Btf includes bw, so the dialog must refresh the derived top flange width.
                DialogPropertyChanged("Btf");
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
                // Btf counts bwh twice, once for each side of the web.
                DialogPropertyChanged("Btf");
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

        private double htfh = 0.05;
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

        private double btfl = 0.1;
        /// <summary>
        /// Top-left flange width
        /// </summary>        
        public double Btfl
        {
            get
            {
                return btfl;
            }
            set
            {
                btfl = value;
                GeometryChanged();
                DialogPropertyChanged("Btf");
            }
        }

        private double btfr = 0.2;
        /// <summary>
        /// Top-right flange width
        /// </summary>        
        public double Btfr
        {
            get
            {
                return btfr;
            }
            set
            {
                btfr = value;
                GeometryChanged();
                DialogPropertyChanged("Btf");
            }
        }

        /// <summary>
        /// Top flange width
        /// </summary>        
        public double Btf
        {
            get
            {
                // Example with the defaults: 0.1 + 0.2 + 0.16 + 0.05 + 0.05 = 0.56.
                return btfl + btfr + bw + bwh + bwh;
            }
        }

        private double l = 0.3;
        /// <summary>
        /// Plate overhang beyond the left edge of the top flange.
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
                DialogPropertyChanged("Bc");
            }
        }

        private double r = 0.3;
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
                // Example with the defaults: 0.56 + 0.3 + 0.3 = 1.16.
                return Btf + l + r;
            }
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle from two given regions
        /// </summary>
        /// <param name="crossSection_1stPart">I-section with haunch and chamfers</param>
        /// <param name="crossSection_2ndPart">Recatnagle 2D</param>
        public CompositeBeamShapeChamfAssym(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart,
            GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {

            // Requires a BeamShapeIHaunchChamferAssym and a Rectangle2D. Otherwise the casts give
            // null and the reads below throw.
            BeamShapeIHaunchChamferAssym sub1 = crossSection_1stPart as BeamShapeIHaunchChamferAssym;
            Rectangle2D sub2 = crossSection_2ndPart as Rectangle2D;

            // The values are copied into the fields before Btf is read below, because Btf is
            // computed from these fields.
            bbf = sub1.Bbf;
            hbf = sub1.Hbf;
            hbfh = sub1.Hbfh;
            bw = sub1.Bw;
            bwh = sub1.Bwh;
            h2 = sub1.H;
            htfh = sub1.Htfh;
            htf = sub1.Htf;
            btfl = sub1.Btfl;
            btfr = sub1.Btfr;

            System.Windows.Point start_b = sub2.Outline.StartPoint;
            System.Windows.Point start_a = sub1.Outline.StartPoint;
            hc = sub2.Height;
            // The left overhang is the horizontal distance between the outline start points of the
            // two parts.
            l = (start_a - start_b).X;
            // The remaining plate width becomes the right overhang. Example: width 1.16, l 0.3,
            // Btf 0.56 gives r = 0.3.
            r = sub2.Width - l - Btf;


            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle
        /// </summary>
        public CompositeBeamShapeChamfAssym()
            : base(new BeamShapeIHaunchChamferAssym(), new Rectangle2D(), null, null)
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
        /// <param name="btfl">Top-left flange width</param>
        /// <param name="btfr">Top-right flange width</param>
        /// <param name="hc">Height of supplementary plate part</param>

        /// <param name="l">Distance of web from left edge of supplementary plate part</param>
        /// <param name="r">Distance of web from right edge of supplementary plate part</param>
        public CompositeBeamShapeChamfAssym(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double bwh,
        double h2,
        double htfh,
        double htf,
        double btfl,
        double btfr,

        double l,
        double r,
        double hc)

            : base(new BeamShapeIHaunchChamferAssym(), new Rectangle2D(), null, null)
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



            this.l = l;
            this.r = r;
            this.hc = hc;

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
        /// <param name="btfl">Top-left flange width</param>
        /// <param name="btfr">Top-right flange width</param>
        /// <param name="hc">Height of supplementary plate part</param>

        /// <param name="l">Distance of web from left edge of supplementary plate part</param>
        /// <param name="r">Distance of web from right edge of supplementary plate part</param>
        /// <param name="material_1stPart">I-section material</param>      
        /// <param name="material_2ndPart">Plate material</param>    
        public CompositeBeamShapeChamfAssym(
        double bbf,
        double hbf,
        double hbfh,
        double bw,
        double bwh,
        double h2,
        double htfh,
        double htf,
        double btfl,
        double btfr,

        double l,
        double r,
        double hc,

GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new BeamShapeIHaunchChamferAssym(), new Rectangle2D(), material_1stPart, material_2ndPart)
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


            this.l = l;
            this.r = r;
            this.hc = hc;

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
        double btfl,
        double btfr,

        double l,
        double r,
        double hc)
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



            this.l = l;
            this.r = r;
            this.hc = hc;

            CreateGeometry();
        }

        protected override GALVENO.Geometry2D.FormType GetFormType()
        {
            return FormType.CompositeBeamShapeChamfAssym;
        }

        private void CreateGeometry()
        {

            GeometryChanged();
        }

        public override object Clone()
        {
            // Arguments follow the constructor order l, r, hc.
            return new CompositeBeamShapeChamfAssym(
                this.bbf,
        this.hbf,
        this.hbfh,
        this.bw,
        this.bwh,
        this.h2,
        this.htfh,
        this.htf,
        this.btfl,
        this.btfr,

        this.l,
        this.r,
        this.hc
                )
            {
                CrossSection_1stPart = (IRegion2D)((ICloneable)this.CrossSection_1stPart).Clone(),
                CrossSection_2ndPart = (IRegion2D)((ICloneable)this.CrossSection_2ndPart).Clone()

            };
        }

        protected override void GeometryChanged()
        {
            BeamShapeIHaunchChamferAssym sub1 = CrossSection_1stPart as BeamShapeIHaunchChamferAssym;
            Rectangle2D sub2 = CrossSection_2ndPart as Rectangle2D;

            // The I-section is rebuilt first so the plate can use its finished outline and bounds.
            sub1.BeginEdit();
            //I section
            sub1.Bbf = bbf;
            sub1.Hbf = hbf;
            sub1.Hbfh = hbfh;
            sub1.Bw = bw;
            sub1.H = h2;
            sub1.Htfh = htfh;
            sub1.Htf = htf;
            sub1.Btfl = btfl;
            sub1.Btfr = btfr;
            sub1.Bwh = bwh;
            sub1.EndEdit();

            sub2.BeginEdit();
            //Plate
            double d = (r - l) / 2 + Btf / 2 + sub1.Outline.StartPoint.X;


            // The plate sits with its edge on sub1's Bounds.Bottom, its centre hc/2 beyond it.
            sub2.SetPosition(d, hc / 2 + sub1.Outline.Bounds.Bottom);
            sub2.Height = hc;
            // Bc already includes Btf, so the plate width follows any change of the flange or web
            // widths.
            sub2.Width = Bc;

            sub2.EndEdit();

            // Runs last so the centre of gravity uses the final positions of both parts.
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
