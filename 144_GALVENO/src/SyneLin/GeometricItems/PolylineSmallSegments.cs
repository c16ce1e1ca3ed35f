using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PrideZa.Diagnostics;

namespace SyneLin.GeometricItems
{
    /// <summary>
    /// Removes small segments of a polyline. Small segments may be left over by the DXF import
    /// and may cause a model to have degenerated faces which cannot be evaluated.
    /// </summary>
    public static class PolylineSmallSegments
    {
        private static readonly IIdeaLogger ideaLogger =
            IdeaDiagnostics.GetLogger("synelin.geometricitems.polyline", LoggerCreationOptions.Restricted);

        /// <summary>
        /// A polyline with only this many segments or fewer is not modified at all - custom sheet
        /// outlines and openings are normally drawn as 4-5 segments and have to round-trip unchanged.
        /// </summary>
        private const int MinSegmentCount = 5;

        /// <summary>
        /// Removes all small segments of the <paramref name="polyline"/>, except those of a boxlike polyline
        /// (custom sheet outlines and openings, which are normally drawn as 4-5 segments).
        /// </summary>
        /// <param name="polyline">Polyline to clean up.</param>
        /// <param name="sizeFraction">
        /// A positive value enables the removal - a segment with the length
        /// lower than <c>(max(x) - min(x) + max(y) - min(y)) / (2 * sizeFraction)</c> is removed. Specify
        /// <c>0</c> to disable the removal;
        /// </param>
        /// <returns>Number of the removed segments.</returns>
        public static int RemoveSmallSegments(this Polyline polyline, int sizeFraction)
        {
            // Worked example: points spanning 10 by 6 with sizeFraction 100 give (10 + 6) / 200 =
            // 0.08. A result of zero, from a disabled fraction or a zero-size outline, leaves the
            // polyline untouched.
            double minLength = GetMinSegmentLength(polyline, sizeFraction);
            if (minLength <= 0)
            {
                return 0;
            }

            int removedCount = 0;
            // Each pass removes at most one segment and rescans from the start, because a removal
            // shifts indices and moves a neighbour's end point. The loop ends when no short line
            // can be merged or the count drops to MinSegmentCount.
            while (TryRemoveSmallSegment(polyline, minLength))
            {
                removedCount++;
            }

            if (removedCount > 0)
            {
                ideaLogger.LogDebug("DXF import removed small segments: {RemovedCount}", removedCount);
            }

            return removedCount;
        }

        private static double GetMinSegmentLength(Polyline polyline, int sizeFraction)
        {
            // The extent uses line and start points only, so arc end points do not widen the size.
            var points = polyline.Segments
                .Where(s => s.Type == SegmentType.Line || s.Type == SegmentType.StartPoint)
                .Select(GetEndPoint)
                .ToList();

            // Guards the Max and Min calls below, which throw on an empty sequence.
            if (sizeFraction <= 0 || points.Count < 2)
            {
                return 0;
            }

            double sizeX = points.Max(p => p.X) - points.Min(p => p.X);
            double sizeY = points.Max(p => p.Y) - points.Min(p => p.Y);

            return (sizeX + sizeY) / (2 * sizeFraction);
        }

        /// <summary>
        /// Removes the first <see cref="SegmentType.Line"/> segment shorter than <paramref name="minLength"/>
        /// measured from the beginning of the polyline.
        /// </summary>
        /// <param name="polyline">Polyline to clean up.</param>
        /// <param name="minLength">Length threshold - shorter segments are removed.</param>
        /// <returns><c>true</c> if a segment was removed.</returns>
        private static bool TryRemoveSmallSegment(Polyline polyline, double minLength)
        {
            List<Segment> segments = polyline.Segments;
            Segment? start = segments.FirstOrDefault(s => s.Type == SegmentType.StartPoint);

            // The count includes the StartPoint segment, so five segments are the start point plus
            // four others.
            if (start == null || segments.Count <= MinSegmentCount)
            {
                return false;
            }

            Point previousPoint = GetEndPoint(start);

            for (int i = 0; i < segments.Count; i++)
            {
                // Only lines and arcs advance the outline; other segment types are skipped without
                // moving previousPoint.
                if (!IsMeasured(segments[i]))
                {
                    continue;
                }

                Point endPoint = GetEndPoint(segments[i]);
                // Short arcs are measured but never removed, because the merge rejects non-line
                // segments, and the scan then goes on.
                if ((endPoint - previousPoint).Length < minLength
                    && TryMergeIntoNeighbour(segments, i, start))
                {
                    return true;
                }

                // Also advances past a short line that could not be merged, so the next length is
                // measured from its real start.
                previousPoint = endPoint;
            }

            return false;
        }

        /// <summary>
        /// Removes the <see cref="SegmentType.Line"/> segment <paramref name="index"/>. When the previous
        /// segment is a line or the start point, its end point is moved to the end point of the removed
        /// segment. Otherwise the segment is removed when the next segment is a line, or when it is the
        /// last segment closing the polyline (the start point is then moved to the previous end point).
        /// </summary>
        /// <param name="segments">Segments of the polyline - modified.</param>
        /// <param name="index">Index of the segment to remove.</param>
        /// <param name="start"><c>StartPoint</c> segment of the polyline.</param>
        /// <returns><c>true</c> if the segment was removed.</returns>
        private static bool TryMergeIntoNeighbour(List<Segment> segments, int index, Segment start)
        {
            Segment segment = segments[index];
            if (segment.Type != SegmentType.Line)
            {
                return false;
            }

            Segment? prev = index > 0 ? segments[index - 1] : null;
            Segment? next = index + 1 < segments.Count ? segments[index + 1] : null;

            // Moving the previous end point onto the removed end keeps the outline continuous.
            // SetPoint is only valid here because it writes Parameters[0] and [1], which hold the
            // end point of lines and start points only.
            if (prev != null && (prev.Type == SegmentType.Line || prev.Type == SegmentType.StartPoint))
            {
                // end the previous segment in the end point of the removed segment
                SetPoint(prev, GetEndPoint(segment));
                segments.Remove(segment);
                return true;
            }

            // The previous segment is an arc, whose end point cannot be moved, so the line is
            // dropped and the next line starts from the arc end.
            if (next != null && next.Type == SegmentType.Line)
            {
                // the next segment starts in the end point of the previous arc
                segments.Remove(segment);
                return true;
            }

            // Exact point equality; a closing point that differs only by rounding is not treated
            // as closed.
            if (next == null && prev != null && GetEndPoint(segment) == GetEndPoint(start))
            {
                // the polyline is closed - start the first segment in the end point of the last one
                SetPoint(start, GetEndPoint(prev));
                segments.Remove(segment);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The segment carries the end point of the polyline outline.
        /// </summary>
        private static bool IsMeasured(Segment segment)
        {
            return segment.Type == SegmentType.Line || segment.Type == SegmentType.CircArc3Points;
        }

        /// <summary>
        /// End point of the <paramref name="segment"/>.
        /// </summary>
        private static Point GetEndPoint(Segment segment)
        {
            if (segment.Type == SegmentType.CircArc3Points)
            {
                // Arcs keep their end point in Parameters[3] and [4], not [0] and [1].
                return new Point(segment.Parameters[3], segment.Parameters[4]);
            }

            return new Point(segment.Parameters[0], segment.Parameters[1]);
        }

        /// <summary>
        /// Sets the end point of the <paramref name="segment"/>.
        /// </summary>
        private static void SetPoint(Segment segment, Point point)
        {
            segment.Parameters[0] = point.X;
            segment.Parameters[1] = point.Y;
        }
    }
}
