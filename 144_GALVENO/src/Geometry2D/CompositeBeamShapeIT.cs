using System;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D.Shapes;
using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Composite section made of a haunched, chamfered I-section and a T-shaped topping
    /// (ShapeTAssym). The T flange is the slab, and its web of height hn and width bn reaches
    /// towards the I-section.
    /// </summary>
    public class CompositeBeamShapeIT : Regions2D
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
                DialogPropertyChanged("Bc");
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
        /// Width of supplementary plate part
        /// </summary>        
        public double Bc
        {
            get
            {
                return l + r + btf;
            }
        }

        private double hn = 0.05;
        /// <summary>
        /// Height of web of supplementary T part
        /// </summary>        
        public double Hn
        {
            get
            {
                return hn;
            }
            set
            {
                hn = value;
                GeometryChanged();
                // H includes hn, so the dialog must refresh the derived overall height.
                DialogPropertyChanged("H");
            }
        }

        private double bn = 0.16;
        /// <summary>
        /// Width of web of supplementary T part
        /// </summary>        
        public double Bn
        {
            get
            {
                return bn;
            }
            set
            {
                bn = value;
                // Bn does not enter H or Bc, so no derived value needs refreshing.
                GeometryChanged();
            }
        }

        /// <summary>
        /// Overall height of cross-section
        /// </summary>        
        public double H
        {
            get
            {
                // Example with the defaults: 0.8 + 0.15 + 0.05 = 1.0.
                return h2 + hc + hn;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle from two given regions
        /// </summary>
        /// <param name="crossSection_1stPart">I-section with haunch and chamfers</param>
        /// <param name="crossSection_2ndPart">Recatnagle 2D</param>
        public CompositeBeamShapeIT(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart,
            GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null)
            : base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
        {

            // Requires a BeamShapeIHaunchChamfer and a ShapeTAssym. Otherwise the casts give null
            // and the reads below throw.
            BeamShapeIHaunchChamfer sub1 = crossSection_1stPart as BeamShapeIHaunchChamfer;
            ShapeTAssym sub2 = crossSection_2ndPart as ShapeTAssym;

            bbf = sub1.Bbf;
            hbf = sub1.Hbf;
            hbfh = sub1.Hbfh;
            bw = sub1.Bw;
            h2 = sub1.H;
            htfh = sub1.Htfh;
            htf = sub1.Htf;
            btf = sub1.Btf;
            bwh = sub1.Bwh;

            // Only the left flange thickness is read, because GeometryChanged always sets Tfl and
            // Tfr to the same hc.
            hc = sub2.Tfl;
            l = sub2.Bfl;
            r = sub2.Bfr;
            // The T web height is the T's total height minus the flange thickness. Example: H 0.2,
            // Tfl 0.15 gives hn = 0.05.
            hn = sub2.H - sub2.Tfl;
            bn = sub2.Tw;


            CreateGeometry();
        }

        /// <summary>
        /// Creates I-section haunched with chamfers with rectangle
        /// </summary>
        public CompositeBeamShapeIT()
            : base(new BeamShapeIHaunchChamfer(), new ShapeTAssym(), null, null)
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
        public CompositeBeamShapeIT(
        double bbf,
        double hbf,
        double hbfh,
        double bw,

        double h2,
        double htfh,
        double htf,
        double btf,
        double bwh,
        double hc,

        double l,
        double r,

         double hn,
         double bn)
            : base(new BeamShapeIHaunchChamfer(), new ShapeTAssym(), null, null)
        {


            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;

            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;
            this.bwh = bwh;

            this.hc = hc;
            this.l = l;
            this.r = r;

            this.hn = hn;
            this.bn = bn;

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
        public CompositeBeamShapeIT(
        double bbf,
        double hbf,
        double hbfh,
        double bw,

        double h2,
        double htfh,
        double htf,
        double btf,
        double bwh,
        double hc,

        double l,
        double r,
 double hn,
         double bn,
GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart)
            : base(new BeamShapeIHaunchChamfer(), new ShapeTAssym(), material_1stPart, material_2ndPart)
        {


            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;

            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;
            this.bwh = bwh;

            this.hc = hc;
            this.l = l;
            this.r = r;
            this.hn = hn;
            this.bn = bn;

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
        double bwh,

        double hc,

        double l,
        double r,

         double hn,
         double bn)
        {


            this.bbf = bbf;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.bw = bw;

            this.h2 = h2;
            this.htfh = htfh;
            this.htf = htf;
            this.btf = btf;
            this.bwh = bwh;

            this.hc = hc;
            this.l = l;
            this.r = r;

            this.hn = hn;
            this.bn = bn;

            CreateGeometry();
        }

        protected override GALVENO.Geometry2D.FormType GetFormType()
        {
            return FormType.CompositeBeamShapeIT;
        }

        private void CreateGeometry()
        {

            GeometryChanged();
        }

        public override object Clone()
        {
            // Argument order must match the constructor: bwh after btf, then hn and bn last.
            return new CompositeBeamShapeIT(
                this.bbf,
        this.hbf,
        this.hbfh,
        this.bw,

        this.h2,
        this.htfh,
        this.htf,
        this.btf,
        this.bwh,

        this.hc,

        this.l,
        this.r,
this.hn,
         this.bn
                )
            {
                CrossSection_1stPart = (IRegion2D)((ICloneable)this.CrossSection_1stPart).Clone(),
                CrossSection_2ndPart = (IRegion2D)((ICloneable)this.CrossSection_2ndPart).Clone()

            };
        }

        protected override void GeometryChanged()
        {
            BeamShapeIHaunchChamfer sub1 = CrossSection_1stPart as BeamShapeIHaunchChamfer;
            ShapeTAssym sub2 = CrossSection_2ndPart as ShapeTAssym;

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

            // The T is rebuilt after the I-section, because the move below needs both final
            // outlines.
            sub2.BeginEdit();
            //Plate
            sub2.H = hn + hc;
            sub2.Bfl = l;
            sub2.Bfr = r;
            sub2.Tfl = hc;
            sub2.Tfr = hc;
            // The inner flange parts are half of btf each, so the T flange spans l + btf + r = Bc.
            // Example with the defaults: 0.25 + 0.45 + 0.25 = 0.95.
            sub2.Bfrr = btf / 2;
            sub2.Bfll = btf / 2;
            sub2.Tw = bn;
            sub2.EndEdit();

            // d is the vertical gap between the T's Bounds.Top and the I-section's Bounds.Bottom.
            // Moving by d brings the two edges together.
            double d = sub2.Outline.Bounds.Top - sub1.Outline.Bounds.Bottom;
            // The horizontal shift takes the T's outline start X plus half the web width bn.
            ShapeHelper.MoveRegion2D(sub2, new Vector(sub2.Outline.StartPoint.X + bn / 2, d));

            // Re-centring comes last so it uses the T after it has been moved.
            RecalculateAllRegionsToCenterofGravity();
        }
    }
}
