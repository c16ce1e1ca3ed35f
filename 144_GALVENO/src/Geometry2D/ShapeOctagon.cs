/*
 * Builds an octagonal section centred on the origin from width, height and a horizontal and
 * vertical cut at each corner, with an optional hollow made by offsetting the outline by th. Every
 * setter stores its value and calls GeometryChanged. GeometryChanged replaces Outline and
 * Openings, then hands the region to ShapeOperations.ShiftOrigin. It does nothing while IsEditing
 * is true.
 */
namespace GALVENO.Geometry2D
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml.Serialization;
    using System.Windows;
    using BasicTypes;
    using Common;
    using Common.UnitConverters;
    using DataModel;

    /// <summary>
    /// Defines an octagon shaped region.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public class ShapeOctagon : Region2D
    {
        /// <summary>
        /// With these defaults, the corners are cut 0.2 each way from a 0.6 by 0.6 box and the wall
        /// thickness is 0.1.
        /// </summary>
        private double height = 0.6;
        private double width = 0.6;
        private double horizontal = 0.2;
        private double vertical = 0.2;
        private double th = 0.1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeOctagon"/> class.
        /// </summary>
        public ShapeOctagon()
        {
            this.StartDeserialization();
        }

        public ShapeOctagon(bool initialize)
        {
            // With false, this constructor builds nothing.
            if(initialize)
                this.CreateGeometry();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeOctagon"/> class.
        /// </summary>
        public ShapeOctagon(double height, double width, double horizontal, double vertical, double th)
        {
            // Fields are assigned directly, so the geometry is rebuilt once by CreateGeometry
            // rather than once per value.
            this.height = height;
            this.width = width;
            this.horizontal = horizontal;
            this.vertical = vertical;
            this.th = th;
            this.CreateGeometry();
        }

        /// <summary>
        /// Gets or sets the polygon height.
        /// </summary>
        [Unit(UnitConverterType.Length)]
        [LimitingValues(ValueLimiting.Greater, 0.0)]
        [Interpolable]
        public double Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
                this.GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the polygon width.
        /// </summary>
        [Unit(UnitConverterType.Length)]
        [LimitingValues(ValueLimiting.Greater, 0.0)]
        [Interpolable]
        public double Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
                this.GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the polygon horizontal.
        /// </summary>
        [Unit(UnitConverterType.Length)]
        [LimitingValues(ValueLimiting.Greater, 0.0)]
        [Interpolable]
        public double Horizontal
        {
            get
            {
                return this.horizontal;
            }

            set
            {
                this.horizontal = value;
                this.GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the polygon vertical.
        /// </summary>
        public double Vertical
        {
            get
            {
                return this.vertical;
            }

            set
            {
                this.vertical = value;
                this.GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets the polygon thickness.
        /// </summary>
        [Unit(UnitConverterType.Length)]
        [LimitingValues(ValueLimiting.Greater, 0.001)]
        [Interpolable]
        public double Th
        {
            get
            {
                return this.th;
            }

            set
            {
                // A new th only changes whether and how the hollow is offset; the outline points
                // do not depend on it.
                this.th = value;
                this.GeometryChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether end of deserialization has been reached or not. If EndOfDeserialization is set true, the
        /// geometry is set editable and is recalculated.
        /// </summary>
        public bool EndOfDeserialization
        {
            set
            {
                EndDeserialization();
            }
            get
            {
                return true;
            }
        }

        protected override void GeometryChanged()
        {
            if (IsEditing)
                return;

            // w2 and h2 are half sizes, which makes the octagon symmetric about both axes before
            // ShiftOrigin runs. This local h2 is half the height.
            double w2 = this.width * 0.5;
            double h2 = this.height * 0.5;

            Outline = new PolyLine2D();
            var segments = Outline.Segments;
            // The corners follow in order from the bottom edge. With the defaults they are
            // (-0.1,-0.3), (0.1,-0.3), (0.3,-0.1), (0.3,0.1), (0.1,0.3), (-0.1,0.3), (-0.3,0.1)
            // and (-0.3,-0.1).
            Outline.StartPoint = new System.Windows.Point(-w2 + this.horizontal, -h2);
            this.AddPoint(segments, w2 - this.horizontal, -h2);
            this.AddPoint(segments, w2, -h2 + this.vertical);
            this.AddPoint(segments, w2, h2 - this.vertical);
            this.AddPoint(segments, w2 - this.horizontal, h2);
            this.AddPoint(segments, -w2 + this.horizontal, h2);
            this.AddPoint(segments, -w2, h2 - this.vertical);
            this.AddPoint(segments, -w2, -h2 + this.vertical);

            // Only seven segments are added, and the edge from (-w2, -h2 + vertical) back to the
            // start point is left to Close.
            Outline.Close();

            this.Openings.Clear();
            // The hollow is tried only when th exceeds 0.001 and is below half the width and half
            // the height, with 0.001 passed to each IsLesser call. With the defaults, 0.1 is below
            // 0.3 both ways, so the hollow is tried.
            if (th.IsGreater(0.001) && th.IsLesser(Width / 2.0, 0.001) && th.IsLesser(Height / 2.0, 0.001))
            {
                var openPolyline = GeomTools2D.CreatePolygonOffset(Outline, th, 5.0);
                // This property pattern is false for a null result and for one with fewer than two
                // segments, so neither becomes an opening.
                if (openPolyline is { Segments.Count: > 1 })
                {
                    AddOpening(openPolyline);
                }
            }

            // ShiftOrigin takes a list of regions, so this region is passed as its only element.
            List<IRegion2D> allRegions = new List<IRegion2D>();
            allRegions.Add(this);

            ShapeOperations.ShiftOrigin(allRegions);
        }

        /// <summary>
        /// Unlike the AddPoint in CellTwo, this version neither mirrors x nor skips any point.
        /// </summary>
        private void AddPoint(IList<ISegment2D> segments, double x, double y)
        {
            ISegment2D point = new LineSegment2D();
            point.EndPoint = new System.Windows.Point(x, y);
            segments.Add(point);
        }

        /// <summary>
        /// CreateGeometry only forwards to GeometryChanged, so it shares its IsEditing check.
        /// </summary>
        protected virtual void CreateGeometry()
        {
            GeometryChanged();
        }

        protected override FormType GetFormType()
        {
            return FormType.Octagonal;
        }
    }
}
