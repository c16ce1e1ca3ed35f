/*
 * Describes a beam cross-section with a wide bottom flange, a web, and a top edge of width btf
 * joined to the web by sloped segments, all centred on x = bbf/2. It is built as a closed outline
 * of eleven line segments from seven dimensions, with y positive upwards. Constructors,
 * SetDimensions and setters store values and reach GeometryChanged, which replaces Outline and
 * hands the shape to ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings.
 * GeometryChanged has no IsEditing check, so every setter and SetDimensions rebuilds the outline
 * immediately. The default constructor starts deserialization without building an outline.
 */
using GALVENO.Geometry2D.Shapes;
using GALVENO.DataModel;
using IdaComPoint2D = System.Windows.Point;
using System;
using System.Collections.Generic;

namespace GALVENO.Geometry2D
{
    public class BeamShapeIrevDegen : Region2D
    {
        /// <summary>
        /// The defaults give a bottom flange 0.7 wide whose top face is at y = 0.15, a web 0.35
        /// wide, a top edge 0.18 wide and an overall height of 0.5.
        /// </summary>
        private double bbf = 0.7;
        private double bw = 0.35;
        private double hbf = 0.15;
        private double hbfh = 0.03;
        private double h = 0.5;
        private double htfh = 0.15;
        private double btf = 0.18;

        public BeamShapeIrevDegen()
        {
            this.StartDeserialization();
        }

        public BeamShapeIrevDegen(bool initialize)
        {
            if (initialize)
            {
                this.CreateGeometry();
            }
        }

        /// <summary>
        /// The parameter order (bbf, bw, hbf, hbfh, h, htfh, btf) matches the field order, and
        /// SetDimensions uses the same order.
        /// </summary>
        public BeamShapeIrevDegen(double bbf, double bw, double hbf, double hbfh, double h, double htfh, double btf)
        {
            this.bbf = bbf;
            this.bw = bw;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.h = h;
            this.htfh = htfh;
            this.btf = btf;
            this.CreateGeometry();
        }

        public Double Bbf
        {
            get { return this.bbf; }
            set
            {
                this.bbf = value;
                this.GeometryChanged();
            }
        }

        public Double Bw
        {
            get { return this.bw; }
            set
            {
                this.bw = value;
                this.GeometryChanged();
            }
        }

        public Double Hbf
        {
            get { return this.hbf; }
            set
            {
                this.hbf = value;
                this.GeometryChanged();
            }
        }

        public Double Hbfh
        {
            get { return this.hbfh; }
            set
            {
                this.hbfh = value;
                this.GeometryChanged();
            }
        }

        public Double H
        {
            get { return h; }
            set
            {
                h = value;
                this.GeometryChanged();
            }
        }

        public Double Htfh
        {
            get { return this.htfh; }
            set
            {
                this.htfh = value;
                this.GeometryChanged();
            }
        }

        public Double Btf
        {
            get { return this.btf; }
            set
            {
                this.btf = value;
                this.GeometryChanged();
            }
        }

        #region IEditableObjectEx Members

        /// <summary>
        /// The getter always returns true, and assigning any value only calls CancelEdit.
        /// </summary>
        public bool EndOfDeserialization
        {
            get
            {
                return true;
            }
            set
            {
                this.CancelEdit();
            }
        }

        public void SetDimensions(double bbf, double bw, double hbf, double hbfh, double h, double htfh, double btf)
        {
            this.bbf = bbf;
            this.bw = bw;
            this.hbf = hbf;
            this.hbfh = hbfh;
            this.h = h;
            this.htfh = htfh;
            this.btf = btf;

            this.CreateGeometry();
        }

        protected override FormType GetFormType()
        {
           return FormType.BeamShapeIrevDegen;
        }

        #endregion IEditableObjectEx Members

        private void CreateGeometry()
        {
            this.GeometryChanged();
        }

        protected override void GeometryChanged()
        {
            //Outline--------------
            this.Outline = new PolyLine2D(11);
            IList<ISegment2D> segments = this.Outline.Segments;
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());            
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new LineSegment2D());

            // The outline starts at the bottom-left corner of the bottom flange, with y = 0 at the
            // base, and goes right along the base first.
            this.Outline.StartPoint = new IdaComPoint2D(0, 0);
            segments[0].EndPoint = new IdaComPoint2D(this.bbf, 0);
            segments[1].EndPoint = new IdaComPoint2D(this.bbf, this.hbf);
            // A chamfer runs from the flange top in to the web face. With the defaults it goes
            // from (0.7, 0.15) to (0.35 + 0.175, 0.15 + 0.03) = (0.525, 0.18).
            segments[2].EndPoint = new IdaComPoint2D(this.bbf / 2 + this.bw / 2, this.hbf + this.hbfh);
            segments[3].EndPoint = new IdaComPoint2D(this.bbf / 2 + this.bw / 2, this.h - this.htfh);
            // The top edge spans btf around the centre line. With the defaults, x = 0.35 ± 0.09,
            // that is 0.26 to 0.44 at y = 0.5, reached from the web corner at y = 0.5 - 0.15 =
            // 0.35.
            segments[4].EndPoint = new IdaComPoint2D(this.bbf / 2 + this.btf / 2, this.h);
            segments[5].EndPoint = new IdaComPoint2D(this.bbf / 2 - this.btf / 2, this.h);
            segments[6].EndPoint = new IdaComPoint2D(this.bbf / 2 - this.bw / 2, this.h - this.htfh);
            segments[7].EndPoint = new IdaComPoint2D(this.bbf / 2 - this.bw / 2, this.hbf + this.hbfh);
            // A chamfer runs back out to the left flange top at (0, hbf). Both remaining segments
            // end at the origin, so the outline closes on StartPoint.
            segments[8].EndPoint = new IdaComPoint2D(0, this.hbf);
            segments[9].EndPoint = new IdaComPoint2D(0, 0);
            segments[10].EndPoint = new IdaComPoint2D(0, 0);
            Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
        }
    }
}
