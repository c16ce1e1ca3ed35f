/*
 * Builds the closed outline and the single hollow of two related box beam cross-sections from
 * plain double dimensions, then hands the region to ShapeHelper. Each class keeps its dimensions
 * in fields. Every dimension setter stores its value and calls GeometryChanged, which rebuilds
 * Outline and the one opening from all fields at once. GeometryChanged returns without doing
 * anything while IsEditing is true. H and Bc are computed on read from the fields, so setters that
 * change them raise a change notice for them, outside editing only. BeamShapeBox1 draws the same
 * outline and adds an htf2 dimension that turns the four-sided hollow into a six-sided one.
 */
namespace GALVENO.Geometry2D
{
    using System.Collections.Generic;

    using BasicTypes;
    using DataModel;
    using Geometry2D.Shapes;

    /// <summary>
    /// Represents box beam shape.
    /// </summary>
    public class BeamShapeBox : Region2D
    {
        /// <summary>
        /// These defaults are used when the bool constructor builds the shape, and they stay until
        /// a setter or SetDimensions replaces them. With them the outline spans x from -0.05 to
        /// 1.05 and y from 0 to 0.65.
        /// </summary>
        private double bw = 1.0;
        private double bw2 = 0.6;
        private double bw3 = 0.8;
        private double h2 = 0.5;
        private double c = 0.05;
        private double c2 = 0.05;
        private double htf = 0.05;
        private double hf = 0.15;
        private double hf2 = 0.05;
        private double o = 0.3;

        /// <summary>
        /// Public Constructors
        /// </summary>
        public BeamShapeBox()
        {
            // This constructor only calls StartDeserialization and builds no outline itself.
            StartDeserialization();
        }
        public BeamShapeBox(bool initialize)
        {
            // With false, this constructor builds nothing. With true, it builds the outline and
            // hollow from the field defaults.
            if (initialize)
                CreateGeometry();
        }
        public BeamShapeBox(double bw, double bw2, double bw3, double h2, double c, double c2, double htf, double hf, double hf2, double o)
        {
            // Fields are assigned directly rather than through the properties, so the geometry is
            // rebuilt once by CreateGeometry instead of once per dimension, and no change notices
            // are raised.
            this.bw = bw;
            this.bw2 = bw2;
            this.bw3 = bw3;
            this.h2 = h2;
            this.c = c;
            this.c2 = c2;
            this.htf = htf;
            this.hf = hf;
            this.hf2 = hf2;
            this.o = o;
            CreateGeometry();
        }

        /// <summary>
        /// Gets or sets the bw value.
        /// </summary>
        [Interpolable]
        public double Bw
        {
            get
            {
                return bw;
            }
            set
            {
                // The field is stored before GeometryChanged so the rebuild sees the new width.
                // The Bc notice is raised only outside editing, the same condition under which
                // GeometryChanged actually rebuilds.
                bw = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("Bc");
                }                
            }
        }

        /// <summary>
        /// Gets or sets the bw2 value.
        /// </summary>
        [Interpolable]
        public double Bw2
        {
            get
            {
                return bw2;
            }
            set
            {
                // Neither H nor Bc reads bw2, so only the rebuild is needed and no notice is
                // raised. bw2 sets the width of the hollow's bottom edge.
                bw2 = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the bw3 value.
        /// </summary>
        [Interpolable]
        public double Bw3
        {
            get
            {
                return bw3;
            }
            set
            {
                // bw3 sets the width of the hollow's top edge and feeds no derived value, so no
                // notice is raised.
                bw3 = value;
                GeometryChanged();                
            }
        }

        /// <summary>
        ///Gets the h value.
        /// </summary>
        public double H
        {
            get
            {
                // This is the y of the outline's top edge as built in GeometryChanged. With the
                // defaults it is 0.5 + 0.05 + 0.05 + 0.05 = 0.65. hf and o only place the hollow
                // and are not part of it.
                return h2 + htf + hf2 + c2;
            }            
        }

        /// <summary>
        ///Gets or sets the h2 value.
        /// </summary>
        [Interpolable]
        public double H2
        {
            get
            {
                return this.h2;
            }
            set
            {
                // h2 is the height of the straight lower wall, and every outline point above it
                // moves with it, so H changes and is announced outside editing.
                this.h2 = value;
                GeometryChanged();                
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ct value.
        /// </summary>
        [Interpolable]
        public double C
        {
            get
            {
                return this.c;
            }
            set
            {
                // c moves the left step to x = -c and the right step to x = bw + c, so Bc changes
                // by twice the difference and is announced.
                this.c = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("Bc");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ct2 value.
        /// </summary>
        [Interpolable]
        public double C2
        {
            get
            {
                return this.c2;
            }
            set
            {
                // c2 is the last part of the outline's height sum, so changing it changes H.
                c2 = value;
                GeometryChanged();                
                if (!IsEditing)
                {
                    OnPropertyChanged("H");                    
                }                
            }
        }

        /// <summary>
        ///Gets the Bc value.
        /// </summary>
        public double Bc
        {
            get
            {
                // The outline runs from x = -c to x = bw + c, so this is its full width. With the
                // defaults it is 1.0 + 2 * 0.05 = 1.1.
                return bw + 2 * c;
            }            
        }

        /// <summary>
        /// Gets or sets the htf value.
        /// </summary>
        [Interpolable]
        public double Htf
        {
            get
            {
                return this.htf;
            }
            set
            {
                // htf is the rise of the sloped part between the lower wall and the side step, and
                // it is part of H.
                this.htf = value;
                GeometryChanged();                
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }            
        }

        /// <summary>
        /// Gets or sets the hf value.
        /// </summary>
        [Interpolable]
        public double Hf
        {
            get
            {
                return this.hf;
            }
            set
            {
                // hf is the y of the hollow's bottom edge. The hollow's top edge follows it at hf
                // + o.
                this.hf = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the hf2 value.
        /// </summary>
        [Interpolable]
        public double Hf2
        {
            get
            {
                return this.hf2;
            }
            set
            {
                // hf2 is the height of the vertical face of each side step, and it is part of H.
                this.hf2 = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the o value.
        /// </summary>
        [Interpolable]
        public double O
        {
            get
            {
                return this.o;
            }
            set
            {
                // o is the hollow's height, so its top edge lies at hf + o, which is 0.45 with the
                // defaults.
                this.o = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether end of deserialization has been reached or not. If EndOfDeserialization is set true, the
        /// geometry is set editable and is recalculated.
        /// </summary>
        public bool EndOfDeserialization
        {
            get { return true; }

            set { CancelEdit(); }
        }

        /// <summary>
        /// All ten dimensions are replaced and the geometry is rebuilt once. Unlike the setters, no
        /// OnPropertyChanged is raised for H or Bc. Because CreateGeometry goes through
        /// GeometryChanged, nothing is rebuilt while IsEditing is true.
        /// </summary>
        public void SetDimensions(double bw, double bw2, double bw3, double h2, double c, double c2, double htf, double hf, double hf2, double o)
        {
            this.bw = bw;
            this.bw2 = bw2;
            this.bw3 = bw3;
            this.h2 = h2;
            this.c = c;
            this.c2 = c2;
            this.htf = htf;
            this.hf = hf;
            this.hf2 = hf2;
            this.o = o;
            CreateGeometry();
        }

        protected override FormType GetFormType()
        {
            return FormType.BeamShapeBox;
        }

        /// <summary>
        /// CreateGeometry only forwards to GeometryChanged and so shares its IsEditing check.
        /// </summary>
        private void CreateGeometry()
        {
            GeometryChanged();
        }

        protected override void GeometryChanged()
        {
            // While editing, setters only store values. The outline and hollow stay as last built
            // until GeometryChanged runs with IsEditing false.
            if (IsEditing)
                return;

            // Outline is replaced by a new polyline rather than edited. The twelve segments added
            // below are its whole boundary, and each one is later given only its EndPoint.
            Outline = new PolyLine2D(12);
            IList<ISegment2D> segments = Outline.Segments;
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
            segments.Add(new LineSegment2D());
            // Tracing the defaults gives (0,0), (1,0), (1,0.5), (1.05,0.55), (1.05,0.6), (1,0.6),
            // (1,0.65), (0,0.65), (0,0.6), (-0.05,0.6), (-0.05,0.55), (0,0.5) and back to (0,0).
            // The left side mirrors the right about x = bw/2, and the last end point repeats the
            // start point.
            Outline.StartPoint = new System.Windows.Point(0, 0);
            segments[0].EndPoint = new System.Windows.Point(bw, 0);
            segments[1].EndPoint = new System.Windows.Point(bw, h2);
            segments[2].EndPoint = new System.Windows.Point(bw + c, h2 + htf);
            segments[3].EndPoint = new System.Windows.Point(bw + c, h2 + htf + hf2);
            segments[4].EndPoint = new System.Windows.Point(bw, h2 + htf + hf2);
            segments[5].EndPoint = new System.Windows.Point(bw, h2 + htf + hf2 + c2);
            segments[6].EndPoint = new System.Windows.Point(0, h2 + htf + hf2 + c2);
            segments[7].EndPoint = new System.Windows.Point(0, h2 + htf + hf2);
            segments[8].EndPoint = new System.Windows.Point(-c, h2 + htf + hf2);
            segments[9].EndPoint = new System.Windows.Point(-c, h2 + htf);
            segments[10].EndPoint = new System.Windows.Point(0, h2);
            segments[11].EndPoint = new System.Windows.Point(0, 0);

            PolyLine2D polyline = new PolyLine2D(4);
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            // Clearing first makes the polyline added next the only entry, which the Openings[0]
            // lookups below rely on.
            Openings.Clear();
            AddOpening(polyline);
            var segmentOpn = Openings[0].Segments;
            // The hollow is a trapezoid centred on x = bw/2, with bottom width bw2 at y = hf and
            // top width bw3 at y = hf + o. With the defaults it runs (0.2,0.15), (0.8,0.15),
            // (0.9,0.45), (0.1,0.45) and back to (0.2,0.15).
            Openings[0].StartPoint = new System.Windows.Point((bw - bw2) / 2.0, hf);
            segmentOpn[0].EndPoint = new System.Windows.Point((bw - bw2) / 2.0 + bw2, hf);
            segmentOpn[1].EndPoint = new System.Windows.Point((bw - bw3) / 2.0 + bw3, hf + o);
            segmentOpn[2].EndPoint = new System.Windows.Point((bw - bw3) / 2.0, hf + o);
            segmentOpn[3].EndPoint = new System.Windows.Point((bw - bw2) / 2.0, hf);

            // This runs last, after both the outline and the hollow are in place for the current
            // dimensions.
            ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
        }
    }

    /// <summary>
    /// Represents box beam shape 1.
    /// </summary>
    public class BeamShapeBox1 : Region2D
    {
        /// <summary>
        /// These defaults match BeamShapeBox except that bw3 is 0.4 and htf2 is added.
        /// </summary>
        private double bw = 1.0;
        private double bw2 = 0.6;
        private double bw3 = 0.4;
        private double h2 = 0.5;
        private double c = 0.05;
        private double c2 = 0.05;
        private double htf = 0.05;
        /// <summary>
        /// htf2 is read only by the hollow: the hollow's vertical side walls stop htf2 below its
        /// top edge.
        /// </summary>
        private double htf2 = 0.05;
        private double hf = 0.15;
        private double hf2 = 0.05;
        private double o = 0.3;

        /// <summary>
        /// Public Constructors
        /// </summary>
        public BeamShapeBox1()
        {
            StartDeserialization();
        }
        public BeamShapeBox1(bool initialize)
        {
            // As in BeamShapeBox, false builds nothing here and true builds from the defaults.
            if (initialize)
                CreateGeometry();
        }
        /// <summary>
        /// htf2 comes right after htf in this parameter list, so positional callers must use this
        /// order.
        /// </summary>
        public BeamShapeBox1(double bw, double bw2, double bw3, double h2, double c, double c2, double htf, double htf2, double hf, double hf2, double o)
        {
            this.bw = bw;
            this.bw2 = bw2;
            this.bw3 = bw3;
            this.h2 = h2;
            this.c = c;
            this.c2 = c2;
            this.htf = htf;
            this.htf2 = htf2;
            this.hf = hf;
            this.hf2 = hf2;
            this.o = o;
            CreateGeometry();
        }

        /// <summary>
        /// Gets or sets the bw value.
        /// </summary>
        [Interpolable]
        public double Bw
        {
            get
            {
                return bw;
            }
            set
            {
                // Bw moves the right side of the outline and recentres the hollow on bw/2, and Bc
                // is announced outside editing.
                bw = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("Bc");
                }
            }
        }

        /// <summary>
        /// Gets or sets the bw2 value.
        /// </summary>
        [Interpolable]
        public double Bw2
        {
            get
            {
                return bw2;
            }
            set
            {
                bw2 = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the bw3 value.
        /// </summary>
        [Interpolable]
        public double Bw3
        {
            get
            {
                return bw3;
            }
            set
            {
                bw3 = value;
                GeometryChanged();
            }
        }

        /// <summary>
        ///Gets the h value.
        /// </summary>
        public double H
        {
            get
            {
                // H uses the same sum as in BeamShapeBox, and htf2 is not part of it.
                return h2 + htf + hf2 + c2;
            }
        }

        /// <summary>
        ///Gets or sets the h2 value.
        /// </summary>
        [Interpolable]
        public double H2
        {
            get
            {
                return this.h2;
            }
            set
            {
                this.h2 = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ct value.
        /// </summary>
        [Interpolable]
        public double C
        {
            get
            {
                return this.c;
            }
            set
            {
                this.c = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("Bc");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ct2 value.
        /// </summary>
        [Interpolable]
        public double C2
        {
            get
            {
                return this.c2;
            }
            set
            {
                c2 = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        ///Gets the Bc value.
        /// </summary>
        public double Bc
        {
            get
            {
                return bw + 2 * c;
            }
        }

        /// <summary>
        /// Gets or sets the htf value.
        /// </summary>
        [Interpolable]
        public double Htf
        {
            get
            {
                return this.htf;
            }
            set
            {
                this.htf = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the htf2 value.
        /// </summary>
        [Interpolable]
        public double Htf2
        {
            get
            {
                return this.htf2;
            }
            set
            {
                // htf2 feeds neither H nor Bc, so no notice is raised.
                this.htf2 = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the hf value.
        /// </summary>
        [Interpolable]
        public double Hf
        {
            get
            {
                return this.hf;
            }
            set
            {
                this.hf = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the hf2 value.
        /// </summary>
        [Interpolable]
        public double Hf2
        {
            get
            {
                return this.hf2;
            }
            set
            {
                this.hf2 = value;
                GeometryChanged();
                if (!IsEditing)
                {
                    OnPropertyChanged("H");
                }
            }
        }

        /// <summary>
        /// Gets or sets the o value.
        /// </summary>
        [Interpolable]
        public double O
        {
            get
            {
                return this.o;
            }
            set
            {
                this.o = value;
                GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether end of deserialization has been reached or not. If EndOfDeserialization is set true, the
        /// geometry is set editable and is recalculated.
        /// </summary>
        public bool EndOfDeserialization
        {
            get { return true; }

            set { CancelEdit(); }
        }

        /// <summary>
        /// All eleven dimensions are set with one rebuild and no change notices. The parameter
        /// order matches the full constructor.
        /// </summary>
        public void SetDimensions(double bw, double bw2, double bw3, double h2, double c, double c2, double htf, double htf2, double hf, double hf2, double o)
        {
            this.bw = bw;
            this.bw2 = bw2;
            this.bw3 = bw3;
            this.h2 = h2;
            this.c = c;
            this.c2 = c2;
            this.htf = htf;
            this.htf2 = htf2;
            this.hf = hf;
            this.hf2 = hf2;
            this.o = o;
            CreateGeometry();
        }

        protected override FormType GetFormType()
        {
            return FormType.BeamShapeBox1;
        }

        private void CreateGeometry()
        {
            GeometryChanged();
        }

        protected override void GeometryChanged()
        {
            if (IsEditing)
                return;

            // The outline is built exactly as in BeamShapeBox, so equal dimensions give the same
            // twelve points.
            Outline = new PolyLine2D(12);
            IList<ISegment2D> segments = Outline.Segments;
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
            segments.Add(new LineSegment2D());
            Outline.StartPoint = new System.Windows.Point(0, 0);
            segments[0].EndPoint = new System.Windows.Point(bw, 0);
            segments[1].EndPoint = new System.Windows.Point(bw, h2);
            segments[2].EndPoint = new System.Windows.Point(bw + c, h2 + htf);
            segments[3].EndPoint = new System.Windows.Point(bw + c, h2 + htf + hf2);
            segments[4].EndPoint = new System.Windows.Point(bw, h2 + htf + hf2);
            segments[5].EndPoint = new System.Windows.Point(bw, h2 + htf + hf2 + c2);
            segments[6].EndPoint = new System.Windows.Point(0, h2 + htf + hf2 + c2);
            segments[7].EndPoint = new System.Windows.Point(0, h2 + htf + hf2);
            segments[8].EndPoint = new System.Windows.Point(-c, h2 + htf + hf2);
            segments[9].EndPoint = new System.Windows.Point(-c, h2 + htf);
            segments[10].EndPoint = new System.Windows.Point(0, h2);
            segments[11].EndPoint = new System.Windows.Point(0, 0);

            // The six-sided hollow has vertical walls bw2 apart rising from hf to hf + o - htf2,
            // which then slope in to a top edge of width bw3 at hf + o. With the defaults it runs
            // (0.2,0.15), (0.8,0.15), (0.8,0.4), (0.7,0.45), (0.3,0.45), (0.2,0.4) and back to
            // (0.2,0.15).
            PolyLine2D polyline = new PolyLine2D(6);
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            polyline.Segments.Add(new LineSegment2D());
            Openings.Clear();
            AddOpening(polyline);
            var segmentOpn = Openings[0].Segments;
            Openings[0].StartPoint = new System.Windows.Point((bw - bw2) / 2.0, hf);
            segmentOpn[0].EndPoint = new System.Windows.Point((bw - bw2) / 2.0 + bw2, hf);
            segmentOpn[1].EndPoint = new System.Windows.Point((bw - bw2) / 2.0 + bw2, hf + o - htf2);
            segmentOpn[2].EndPoint = new System.Windows.Point((bw - bw3) / 2.0 + bw3, hf + o);
            segmentOpn[3].EndPoint = new System.Windows.Point((bw - bw3) / 2.0, hf + o);
            segmentOpn[4].EndPoint = new System.Windows.Point((bw - bw2) / 2.0, hf + o - htf2);
            segmentOpn[5].EndPoint = new System.Windows.Point((bw - bw2) / 2.0, hf);

            // This runs after the outline and the new hollow are both set.
            ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
        }
    }
}
