using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVENO.GiCL2D
{
    /// <summary>
    /// A 2D path of the scenes (polylines of line and arc segments). The connection checks keep
    /// the effective areas of a concrete block as paths (ConcreteBlockStressData.AeffShapes, 178);
    /// 058's GeomConversionTool turns a path into a 3D region (the first polyline the outline, the
    /// others openings). The drawing members come with the scene parts that use them.
    /// </summary>
    public partial class Path2D : IEnumerable<Path2D.Polyline>
    {
        private readonly List<Polyline> polylines = new List<Polyline>();

        public Path2D()
        {
        }

        /// <summary>A path of one polyline round the rectangle (counter-clockwise from its corner X, Y), closed with enableClose.</summary>
        public Path2D(Rect2D rect, bool enableClose)
        {
            var outline = new Polyline { Begin = new Point(rect.Left, rect.Top) };
            outline.Segments.Add(new LineSegment(new Point(rect.Right, rect.Top)));
            outline.Segments.Add(new LineSegment(new Point(rect.Right, rect.Bottom)));
            outline.Segments.Add(new LineSegment(new Point(rect.Left, rect.Bottom)));
            if (enableClose)
                outline.Segments.Add(new LineSegment(outline.Begin));
            polylines.Add(outline);
        }

        /// <summary>A path of one polyline of straight lines through the points (back to the first with enableClose).</summary>
        public Path2D(IList<Point> points, bool enableClose)
        {
            AddPolygon(points, enableClose);
        }

        /// <summary>Adds a polyline of straight lines through the points (back to the first with enableClose).</summary>
        public void AddPolygon(IList<Point> points, bool enableClose = true)
        {
            AddPolyline(new Polyline(points, enableClose));
        }

        public void AddPolyline(Polyline polyline)
        {
            polylines.Add(polyline);
        }

        /// <summary>True when the path has no polyline.</summary>
        public bool IsEmpty
        {
            get { return polylines.Count == 0; }
        }

        public IEnumerator<Polyline> GetEnumerator()
        {
            return polylines.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The bounding box of the polylines (arcs with the extreme points of their circles they pass).</summary>
        public Rect2D MakeBoundary()
        {
            Rect2D res = Rect2D.Empty;
            foreach (var polyline in polylines)
            {
                Point start = polyline.Begin;
                Rect2D part = new Rect2D(start);
                foreach (var segment in polyline.Segments)
                {
                    var arc = segment as ArcSegment;
                    part.Union(arc != null ? new Arc2D(start, arc.Middle, arc.End).Boundary : new Rect2D(segment.End));
                    start = segment.End;
                }
                if (res.IsEmpty)
                    res = part;
                else
                    res.Union(part);
            }
            return res;
        }

        /// <summary>
        /// A copy of the path with its arcs cut into straight lines: a positive step is the largest
        /// angle (radians) of one line, a negative one the number of lines of each arc. The two flags
        /// of the callers (both give true, true) change nothing here.
        /// </summary>
        public Path2D Discretization(double step, bool flag1, bool flag2)
        {
            var res = new Path2D();
            foreach (var polyline in polylines)
            {
                var copy = new Polyline { Begin = polyline.Begin };
                Point start = polyline.Begin;
                foreach (var segment in polyline.Segments)
                {
                    var arc = segment as ArcSegment;
                    if (arc == null)
                        copy.Segments.Add(new LineSegment(segment.End));
                    else
                        foreach (Point pt in new Arc2D(start, arc.Middle, arc.End).Discretization(step, false).Skip(1))
                            copy.Segments.Add(new LineSegment(pt));
                    start = segment.End;
                }
                res.polylines.Add(copy);
            }
            return res;
        }

        /// <summary>Moves every point of the path (begins, ends, arc middles) by the function, in place.</summary>
        public void Transformation(Func<Point, Point> transform)
        {
            foreach (var polyline in polylines)
            {
                polyline.Begin = transform(polyline.Begin);
                foreach (var segment in polyline.Segments)
                {
                    segment.End = transform(segment.End);
                    if (segment is ArcSegment arc)
                        arc.Middle = transform(arc.Middle);
                }
            }
        }

        /// <summary>The polylines of the path in order (the first the outline).</summary>
        public IList<Polyline> Polylines
        {
            get { return polylines; }
        }

        /// <summary>A piece of a polyline: it starts where the piece before it ends (or at Begin).</summary>
        public abstract class Segment
        {
            public Point End { get; set; }
        }

        /// <summary>A straight piece to End.</summary>
        public class LineSegment : Segment
        {
            public LineSegment(Point end)
            {
                End = end;
            }
        }

        /// <summary>A circular arc through Middle to End.</summary>
        public class ArcSegment : Segment
        {
            public ArcSegment(Point middle, Point end)
            {
                Middle = middle;
                End = end;
            }

            public Point Middle { get; set; }
        }

        /// <summary>A polyline of the path: its begin point and its segments.</summary>
        public class Polyline : IEnumerable<Segment>
        {
            public Polyline()
            {
            }

            /// <summary>Straight lines from the first point through the others (back to the first with enableClose).</summary>
            public Polyline(IList<Point> points, bool enableClose)
            {
                Begin = points[0];
                for (int i = 1; i < points.Count; i++)
                    segments.Add(new LineSegment(points[i]));
                if (enableClose && points.Count > 1 && points[points.Count - 1] != Begin)
                    segments.Add(new LineSegment(Begin));
            }

            public IEnumerator<Segment> GetEnumerator()
            {
                return segments.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private readonly List<Segment> segments = new List<Segment>();

            public Point Begin { get; set; }

            public IList<Segment> Segments
            {
                get { return segments; }
            }

            /// <summary>
            /// A new polyline running the other way: it begins at the end of the last segment,
            /// each segment ends at the start of the one it mirrors, and an arc keeps its middle
            /// point. With enableClose, an open copy gets a last line back to its begin.
            /// </summary>
            public Polyline CloneRevert(bool enableClose)
            {
                var copy = new Polyline { Begin = segments.Count > 0 ? segments[segments.Count - 1].End : Begin };
                for (int i = segments.Count - 1; i >= 0; i--)
                {
                    Point end = i > 0 ? segments[i - 1].End : Begin;
                    copy.segments.Add(segments[i] is ArcSegment arc ? new ArcSegment(arc.Middle, end) : (Segment)new LineSegment(end));
                }

                if (enableClose && copy.segments.Any() && copy.segments.Last().End != copy.Begin)
                {
                    copy.segments.Add(new LineSegment(copy.Begin));
                }

                return copy;
            }
        }
    }
}
