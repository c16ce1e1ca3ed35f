/*
 * Holds a serializable polyline as an ordered list of Segment entries, where each entry is a type
 * tag plus a flat array of numbers whose layout depends on that type. The factory methods set the
 * layouts: [x, y] for start and line, [radius, largeArcFlag, sweepFlag, endX, endY] for an arc,
 * and the "WithValue" variants add a value and a visibility flag that defaults to 1. Lines and
 * arcs store only where they end, so each entry is read together with the end point of the entry
 * before it, as GetBoundary shows. HasSmallSegments compares segment lengths with the overall size
 * of the shape and logs how many are short.
 */
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

namespace SyneLin.GeometricItems
{
    [DataContract]
    public class Polyline
    {
        /// <summary>
        /// This logger is used only by HasSmallSegments.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.geometricitems.polyline", LoggerCreationOptions.NoLogControlCheck);

        public Polyline()
        {            
            Segments = new List<Segment>();
        }

        public Polyline(int capacity)
        {
            Segments = new List<Segment>(capacity);
        }

        [DataMember]
        public List<Segment> Segments { get; set; }
        
        /// <summary>
        /// The new polyline already begins with a start point at (0, 0). The default capacity of 8
        /// covers that entry plus the segments added later.
        /// </summary>
        public static Polyline StartPolyline(int capacity = 8)
        {
            Polyline polyline = new Polyline(capacity);
            polyline.Segments.Add(Segment.StartPoint(0, 0));
            return polyline;
        }

        /// <summary>
        /// Makes a deep copy: each segment gets its own parameter array, so changing the clone
        /// leaves this polyline unchanged.
        /// </summary>
        public Polyline Clone()
        {
            int count = Segments.Count;
            Polyline ret = new Polyline(count);
            var segs = ret.Segments;
            for (int i = 0; i < count; i++)
            {
                segs.Add(Segments[i].Clone());
            }            
            return ret;
        }

        /// <summary>
        /// Width and height come only from plain Line and StartPoint entries, so at least one is
        /// needed, because Max and Min throw on an empty sequence. The threshold is (height +
        /// width) / (2 * sizeFraction). For example, width 100, height 60 and sizeFraction 40 give
        /// 160 / 80 = 2. "WithValue" types are ignored throughout.
        /// </summary>
        public bool HasSmallSegments(int sizeFraction)
        {
            var xValues = Segments
                .Where(x => x.Type == SegmentType.Line || x.Type == SegmentType.StartPoint)
                .Select(x => x.Parameters[0])
                .ToImmutableList();

            var yValues = Segments
                .Where(x => x.Type == SegmentType.Line || x.Type == SegmentType.StartPoint)
                .Select(x => x.Parameters[1])
                .ToImmutableList();

            double sizeX = xValues.Max() - xValues.Min();
            double sizeY = (yValues.Max() - yValues.Min() + sizeX) / (2 * sizeFraction);

            int smallSegmentCnt = 0;

            // Measuring begins at the first plain start point; without one the method returns
            // false.
            Segment seg = Segments.FirstOrDefault(x => x.Type == SegmentType.StartPoint);
            if (seg == null)
                return false;

            double fromPtX = seg.Parameters[0];
            double fromPtY = seg.Parameters[1];
            foreach (var s in Segments)
            {
                double x, y;
                switch (s.Type)
                {
                    case SegmentType.Line:
                        x = s.Parameters[0];
                        y = s.Parameters[1];                        
                        break;
                    case SegmentType.CircArc3Points:
                        x = s.Parameters[3];
                        y = s.Parameters[4];                        
                        break;                    
                    default:
                        continue;
                }

                // Length is the straight distance between end points, so an arc is measured by its
                // chord and not by its curve.
                if (Math.Sqrt((x - fromPtX) * (x - fromPtX) + (y - fromPtY) * (y - fromPtY)) < sizeY)
                    smallSegmentCnt += 1;

                fromPtX = x;
                fromPtY = y;
            }

            if (smallSegmentCnt > 0)
                ideaLogger.LogDebug("DXF import detected small segments: {SmallSegmentCount}", smallSegmentCnt);

            return smallSegmentCnt != 0;
        }
    }

    /// <summary>
    /// One polyline entry, whose meaning is set by Type and the matching Parameters layout.
    /// </summary>
    [DataContract]
    public class Segment
    {
        [DataMember]
        public IList<double> Parameters { get; set; }

        [DataMember]
        public SegmentType Type { get; set; }

        public static Segment StartPoint(double x, double y)
        {
            Segment segment = new Segment()
            {
                Type = SegmentType.StartPoint,
                Parameters = new double[] { x, y }
            };
            return segment;
        }

        public static Segment LineSegment(double x, double y)
        {
            Segment segment = new Segment()
            {
                Type = SegmentType.Line,
                Parameters = new double[] { x, y }
            };
            return segment;
        }

        /// <summary>
        /// The two flags are stored as doubles in the same array as the coordinates.
        /// </summary>
        public static Segment ArcSegment(double radius, double largeArcFlag, double sweepFlag, double endX, double endY)
        {
            Segment segment = new Segment()
            {
                Type = SegmentType.CircArc3Points,
                Parameters = new double[] { radius, largeArcFlag, sweepFlag, endX, endY }
            };
            return segment;
        }

        /// <summary>
        /// isVisible is stored after the value, which stays at index 2, where ConvertValues reads
        /// it.
        /// </summary>
        public static Segment StartPoint(double x, double y, double value, double isVisible = 1)
        {
            Segment segment = new Segment()
            {
                Type = SegmentType.StartPointWithValue,
                Parameters = new double[] { x, y, value, isVisible }
            };
            return segment;
        }

        public static Segment LineSegment(double x, double y, double value, double isVisible = 1)
        {
            Segment segment = new Segment()
            {
                Type = SegmentType.LineWithValue,
                Parameters = new double[] { x, y, value, isVisible }
            };
            return segment;
        }

        public static Segment ArcSegment(double radius, double largeArcFlag, double sweepFlag, double endX, double endY, double value, double isVisible = 1)
        {
            Segment segment = new Segment()
            {
                Type = SegmentType.CircArc3PointsWithValue,
                Parameters = new double[] { radius, largeArcFlag, sweepFlag, endX, endY, value, isVisible}
            };
            return segment;
        }

        public Segment Clone()
        {
            return new Segment()
            {
                Type = this.Type,
                Parameters = this.Parameters.ToArray()
            };
        }

        /// <summary>
        /// startPoint must be the end point of the entry before this one. A start point gives a
        /// zero-size rectangle at its own position, a line spans from startPoint to its end, and an
        /// arc is rebuilt through its mid point so that Arc2D can include the curve's furthest
        /// points. Any other type throws NotImplementedException.
        /// </summary>
        public GALVENO.GiCL2D.Rect2D GetBoundary(Point startPoint)
        {            
            switch (this.Type)
            {
                case SegmentType.StartPoint:
                case SegmentType.StartPointWithValue:
                    return new GALVENO.GiCL2D.Rect2D(Parameters[0], Parameters[1],0,0);
                case SegmentType.Line:
                case SegmentType.LineWithValue:
                    var p = new Point(Parameters[0], Parameters[1]);
                    return new GALVENO.GiCL2D.Rect2D(new Point(startPoint.X, startPoint.Y), p);
                case SegmentType.CircArc3Points:
                case SegmentType.CircArc3PointsWithValue:                    
                    Point endPoint = new Point(Parameters[3], Parameters[4]);                    
                    Point midPoint = PolylineHelper.GetPointOnArch(
                        startPoint,
                        endPoint,
                        this.Parameters[0],
                        this.Parameters[1],                        
                        this.Parameters[2]);
                    GALVENO.GiCL2D.Arc2D arc = new GALVENO.GiCL2D.Arc2D(startPoint, midPoint, endPoint);
                    return arc.GetBoundary();                    
                default:
                    break;
            }

            throw new NotImplementedException();
        }
    }
}
