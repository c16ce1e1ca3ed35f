/*
 * Converts between the GALVENO geometry types (IRegion2D, IPolyLine2D, IPolygon2D, ISegment2D) and
 * the serializable Region, Polyline and Segment model, in both directions. On the way out, a
 * polyline becomes one start-point entry followed by one entry per source segment, and every
 * stored point can be shifted by subtracting an optional origin. Arcs are stored as radius,
 * large-arc flag, sweep flag and end point, which are worked out from the end point of the segment
 * before them. On the way back, arcs are rebuilt through a mid point from PolylineHelper, and
 * per-vertex values, which travel in the "WithValue" segment types, are read separately by
 * ConvertValues. Boundary reuses the outgoing segment conversion to get a bounding rectangle for
 * each segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.GiCL2D;

namespace SyneLin.GeometricItems
{
    public static class Geometry2DConvertor
    {
        /// <summary>
        /// The outline and every opening are shifted by the same origin. Openings is left unset
        /// when the source has no openings.
        /// </summary>
        public static Region Convert(this IRegion2D source, Point? origin = null)
        {
            Region ret = new Region()
            {
                Outline = source.Outline.Convert(origin)
            };             

            IList<IPolyLine2D> ops = source.Openings;
            if (ops.Count > 0)
            {
                List<Polyline> list = new List<Polyline>(ops.Count);
                // The list is attached before it is filled, so the items added below end up in
                // ret.Openings.
                ret.Openings = list;
                foreach (var o in ops)
                {
                    list.Add(o.Convert(origin));
                }
            }
            return ret;
        }

        /// <summary>
        /// No origin is applied here, so coordinates come back exactly as they are stored. A null
        /// or empty Openings list gives a region with no openings.
        /// </summary>
        public static IRegion2D Convert(this Region source)
        {
            Region2D ret = new Region2D(source.Outline.Convert());
            List<Polyline> ops = source.Openings;
            if (ops != null && ops.Count > 0)
            {
                var roOps = ret.Openings;
                foreach (var o in ops)
                {
                    roOps.Add(o.Convert());
                }
            }
            return ret;
        }

        public static Polyline Convert(this IPolyLine2D source, Point? origin = null)
        {
            // The capacity is one more than the segment count because of the leading start-point
            // entry.
            List<Segment> segments = new List<Segment>(source.Segments.Count + 1);
            Point start = source.StartPoint;
            if (origin != null)
                start = new Point(start.X - origin.Value.X, start.Y - origin.Value.Y);

            segments.Add(Segment.StartPoint(start.X, start.Y));
            // The start is reset to the unshifted point because arc radius, angle and direction
            // must be computed in source coordinates. Only the stored end points are shifted by
            // origin.
            start = source.StartPoint;

            foreach (var seg in source.Segments)
            {
                // The arc parameters are computed from the unshifted start, so the start has
                // to be updated before the next segment, never after it.
                segments.Add(Convert(seg, ref start, origin));
                start = seg.EndPoint;
            }

            return new Polyline() { Segments = segments };            
        }

        /// <summary>
        /// Each vertex takes the value with the same index, so values needs at least source.Count
        /// entries. No closing segment back to the first vertex is added. For example, 3 points
        /// with values {1,2,3} give a start point with value 1 and two lines with values 2 and 3.
        /// </summary>
        public static Polyline Convert(this IPolygon2D source, IList<double> values, Point? origin = null)
        {
            List<Segment> segments = new List<Segment>(source.Count);

            for (int i = 0; i < source.Count; i++)
            {
                var p = source[i];
                if (origin != null)
                    p = new Point(p.X - origin.Value.X, p.Y - origin.Value.Y);

                if (i == 0)
                    segments.Add(Segment.StartPoint(p.X, p.Y, values[i]));
                else
                    segments.Add(Segment.LineSegment(p.X, p.Y, values[i]));
            }

            return new Polyline() { Segments = segments };
        }

        /// <summary>
        /// values[0] belongs to the start point and values[i + 1] to segment i, so values needs
        /// Segments.Count + 1 entries.
        /// </summary>
        public static Polyline Convert(this IPolyLine2D source, IList<double> values, Point? origin = null)
        {
            var segments = new List<Segment>(source.Segments.Count + 1);

            Point start = source.StartPoint;
            if (origin != null)
                start = new Point(start.X - origin.Value.X, start.Y - origin.Value.Y);

            segments.Add(Segment.StartPoint(start.X, start.Y, values[0]));
            for(int i = 0; i < source.Segments.Count; i++)
            {
                var seg = source.Segments[i];
                start = seg.EndPoint;
                if (origin != null)
                    start = new Point(start.X - origin.Value.X, start.Y - origin.Value.Y);

                if (seg is CircularArcSegment2D arc)
                {
                    // The variable holds the unshifted start point of this arc: the polyline start
                    // for the first segment, otherwise the end of the segment before it.
                    Point center = i == 0 ? source.StartPoint : source.Segments[i - 1].EndPoint;
                    double radius = arc.GetRadius(ref center);
                    // sweep is 1 when IsCounterClockwise returns zero or less, otherwise 0. The
                    // large-arc flag is 1 only when GetAngle returns more than 180.
                    int sweep = arc.IsCounterClockwise(ref center) <= 0 ? 1 : 0;
                    int largeArcFlag = arc.GetAngle(ref center) > 180 ? 1 : 0;
                    segments.Add(Segment.ArcSegment(radius, largeArcFlag, sweep, start.X, start.Y, values[i + 1]));
                }
                else
                {
                    segments.Add(Segment.LineSegment(start.X, start.Y, values[i + 1]));
                }
            }

            return new Polyline() { Segments = segments };
        }

        /// <summary>
        /// Start-point entries set StartPoint and are not added as segments. A line keeps only its
        /// end point. An arc takes its start from the previous entry and gets its mid point from
        /// the stored radius and flags. Any other type adds a null segment. Values are dropped here
        /// and must be read with ConvertValues.
        /// </summary>
        public static IPolyLine2D Convert(this Polyline source)
        {
            PolyLine2D bnd = new PolyLine2D(source.Segments.Count);
            if (source.Segments.Count > 0)
            {                
                Segment last = source.Segments.Last();
                foreach (var s in source.Segments)
                {                    
                    ISegment2D seg = null;
                    switch (s.Type)
                    {
                        case SegmentType.StartPoint:
                        case SegmentType.StartPointWithValue:
                            bnd.StartPoint = new Point(s.Parameters[0], s.Parameters[1]);
                            last = s;
                            continue;
                        case SegmentType.Line:
                        case SegmentType.LineWithValue:
                            seg = new LineSegment2D(new Point(s.Parameters[0], s.Parameters[1]));
                            break;
                        case SegmentType.CircArc3Points:
                        case SegmentType.CircArc3PointsWithValue:
                            Point start = new Point(last.Parameters[0], last.Parameters[1]);
                            // After an arc, the previous end point sits at indices 3 and 4,
                            // because indices 0 to 2 hold the radius and the two flags.
                            if (last?.Type == SegmentType.CircArc3Points || last?.Type == SegmentType.CircArc3PointsWithValue)
                                start = new Point(last.Parameters[3], last.Parameters[4]);

                            Point end = new Point(s.Parameters[3], s.Parameters[4]);
                            Point mid = PolylineHelper.GetPointOnArch(start, end, s.Parameters[0], s.Parameters[1], s.Parameters[2]);
                            seg = new CircularArcSegment2D(end, mid);
                            break;                        
                        default:
                            break;
                    }
                    
                    last = s;
                    bnd.Segments.Add(seg);                    
                }
            }
            return bnd;
        }

        /// <summary>
        /// start must be the segment's start in unshifted coordinates and is used only for the
        /// arc's direction, angle and radius. origin shifts only the stored end point. Segment
        /// types other than line and circular arc throw NotImplementedException.
        /// </summary>
        private static Segment Convert(this ISegment2D segment, ref Point start, Point? origin = null)
        {
            if (segment is LineSegment2D line)
            {                
                if(origin != null)
                    return Segment.LineSegment(line.EndX - origin.Value.X, line.EndY - origin.Value.Y);
                else
                    return Segment.LineSegment(line.EndX, line.EndY);
            }
            else if (segment is CircularArcSegment2D arc)
            {
                int sweep = arc.IsCounterClockwise(ref start) <= 0 ? 1 : 0;
                int largeArcFlag = arc.GetAngle(ref start) > 180 ? 1 : 0;

                double radius = arc.GetRadius(ref start);
                double[] parms;
                if(origin != null)
                    parms = new double[] { radius, largeArcFlag, sweep, arc.EndX - origin.Value.X, arc.EndY - origin.Value.Y };
                else
                    parms = new double[] { radius, largeArcFlag, sweep, arc.EndX, arc.EndY };
                return new Segment()
                {
                    Type = SegmentType.CircArc3Points,
                    Parameters = parms
                };
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gives one entry per segment in order, so index i lines up with segment i and index 0 is
        /// the start point. Types that carry no value give NaN. The value is read from index 2 for
        /// start and line entries and from index 5 for arcs, matching the layouts built by the
        /// Segment factories.
        /// </summary>
        public static IList<double> ConvertValues(this Polyline source)
        {
            int count = source.Segments.Count;

            List<double> val = new List<double>(count);
            if (source.Segments.Count > 0)
            {
                foreach (var s in source.Segments)
                {
                    double v = double.NaN;
                    switch (s.Type)
                    {                        
                        case SegmentType.StartPointWithValue:
                        case SegmentType.LineWithValue:
                            v = s.Parameters[2];
                            break;
                        case SegmentType.CircArc3PointsWithValue:
                            v = s.Parameters[5];
                            break;                        
                        default:
                            break;
                    }                    
                    val.Add(v);
                }
            }
            return val;
        }

        /// <summary>
        /// The rectangle starts at zero size on the start point and is widened by each segment's
        /// own bounding rectangle. Arcs go through Arc2D, so a bulge beyond the arc's end points is
        /// included.
        /// </summary>
        public static Rect2D Boundary(this IPolyLine2D source)
        {
            Point start = source.StartPoint;
            Rect2D bnd = new Rect2D(start, new Size(0, 0));
            
            foreach (var s in source.Segments)
            {
                Segment seg = Convert(s, ref start);           
                bnd.Union(seg.GetBoundary(start));
                start = s.EndPoint;
            }
                        
            return bnd;
        }

        /// <summary>
        /// Only the outline is measured; openings add nothing to the result.
        /// </summary>
        public static Rect2D Boundary(this IRegion2D source)
        {
            return source.Outline.Boundary();
        }
    }
}
