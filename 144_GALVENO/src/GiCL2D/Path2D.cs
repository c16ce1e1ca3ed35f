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
    public partial class Path2D
    {
        private readonly List<Polyline> polylines = new List<Polyline>();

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
        public class Polyline
        {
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
