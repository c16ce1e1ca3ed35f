/*
 * Decides whether a beam's cut region lies against one of its support plates, and trims a 2D
 * stiffener region by opening inner contours that touch its outer edge. IsBeamCutByPlates builds a
 * plane through the first three split points of the cut polyline, keeps the support plates
 * coplanar with it, and tests every polyline segment against each of those plate planes.
 * TrimRegionAlongCuts changes the given region in place: each qualifying inner contour is
 * stretched past the outer edge, subtracted from the outer contour with Clipper, and the outer
 * contour is then closed. The point helpers read segment end points, where segment i runs from the
 * end of segment i-1 (or the contour start) to its own end.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using ClipperLib;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SyneLin.Connections.Commands
{
    public partial class CutCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Returns true as soon as one coplanar support plate has no polyline segment endpoint on
        /// its left side; returns false when there are no such plates, too few points for a plane,
        /// or no segments.
        /// </summary>
        private static bool IsBeamCutByPlates(IRegion3D polyLine, IConnectedBeam beam)
        {
            var supports = beam.GetAllPlates().GetAllSupports();

            var polyline = polyLine.GetPolyLine();
            var splitted = new List<IPoint3D>(polyline.Count + 1);
            polyline.Split(splitted, true, 15.0);
            // Three points are needed to build the reference plane below, so a degenerate polyline
            // counts as not cut.
            if (splitted.Count < 3)
            {
                return false;
            }

            var railPoints = splitted.Select(p => p.GetPoint()).ToList();
            // The plane comes from the first three split points only, so the test treats the
            // polyline as planar.
            var plane = new Plane3D(railPoints[0], railPoints[1], railPoints[2]);

            var toCutPlatesBuffer = new List<IPlate>();
            foreach (var plate in supports)
            {
                var platePlane = plate.PlateGeometry.Plane;
                var normalsDot = Math.Abs(System.Windows.Media.Media3D.Vector3D.DotProduct(plane.Normal, platePlane.Normal));
                var distance = Math.Abs(plane.GetDistance(platePlane.PointOnPlane.GetPoint()));

                // A plate qualifies only when its normal is parallel or antiparallel to the
                // polyline plane (absolute dot product within 1e-10 of one) and a point on it lies
                // within 1e-6 of that plane.
                if (normalsDot.IsEqual(1.0, 1e-10) && distance.IsZero(1e-6))
                {
                    toCutPlatesBuffer.Add(plate);
                }
            }

            foreach (var plate in toCutPlatesBuffer)
            {
                var isCut = false;
                // One endpoint on the left of the plate plane (1e-6 tolerance) stops the scan for
                // this plate with isCut false; otherwise isCut ends true after the last segment.
                foreach (var segment3D in polyline.GetSegments())
                {
                    var start = segment3D.P1;
                    var end = segment3D.P2;

                    var resultStart = plate.PlateGeometry.Plane.GetSplitResult(start, 1e-6);
                    var resultEnd = plate.PlateGeometry.Plane.GetSplitResult(end, 1e-6);

                    if (resultStart == IntersectionResults.PointOnTheLeft || resultEnd == IntersectionResults.PointOnTheLeft)
                    {
                        isCut = false;
                        break;
                    }

                    isCut = true;
                }

                if (isCut)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Edits stiffenerRegion2D in place and returns that same instance, so callers holding the
        /// input see the trimmed contours.
        /// </summary>
        private static IRegion2D TrimRegionAlongCuts(IRegion2D stiffenerRegion2D, double tolerance)
        {
            var resultRegion = stiffenerRegion2D;
            if (resultRegion.GetInnerContours().Count > 0)
            {
                // Walks inner contours from last to first so RemoveAt(i) below does not shift
                // contours still to be visited.
                for (var i = resultRegion.GetInnerContours().Count - 1; i >= 0; i--)
                {
                    var contour = resultRegion.GetInnerContours()[i];
                    var crosses = new List<CrossingPoint>(contour.Segments.Count);
                    for (var j = 0; j < contour.Segments.Count; j++)
                    {
                        // For each inner vertex (segment end point) that InsideRegionCrossingIndex
                        // matches against the outer contour, stores the outer index together with
                        // the inner segment index.
                        var index = InsideRegionCrossingIndex(contour.Segments[j].EndPoint, resultRegion.GetOuterContour(), tolerance);
                        if (index >= 0)
                        {
                            crosses.Add(new CrossingPoint(index, j));
                        }
                    }

                    if (crosses.Count > 0)
                    {
                        // Only exactly two matches on the same outer index are handled; contours
                        // with one, three or more matches, or matches on different outer edges,
                        // are left unchanged.
                        if (crosses.Count == 2)
                        {
                            var firstIndex = crosses[0].First;
                            var sectionEndCross = crosses[1];
                            if (firstIndex == sectionEndCross.First)
                            {
                                var sectionStartCross = crosses[0];
                                var sectionStart = GetPointAt(sectionStartCross.Second, contour);
                                var sectionEnd = GetPointAt(sectionEndCross.Second, contour);
                                var sectionMiddle = (System.Windows.Point)(((System.Windows.Vector)sectionEnd + (System.Windows.Vector)sectionStart) / 2.0);
                                var sectionStartEndVector = sectionEnd - sectionStart;
                                // The midpoint of the two vertices must also match, and the two
                                // vertices must be more than tolerance apart.
                                if (InsideRegionCrossingIndex(sectionMiddle, resultRegion.GetOuterContour(), tolerance) >= 0)
                                {
                                    if (sectionStartEndVector.Length > tolerance)
                                    {
                                        // Both vertices are projected onto the outer edge line
                                        // (previous outer point to the point at outerIndex) along
                                        // the direction perpendicular to the section; the
                                        // normalized moves point toward that edge.
                                        var profileVector = sectionStartEndVector.Perpendicular();
                                        var outerIndex = crosses[0].First;
                                        var edgeStart = GetPreviousPoint(outerIndex, resultRegion.GetOuterContour());
                                        var edgeVector = GetPointAt(outerIndex, resultRegion.GetOuterContour()) - edgeStart;
                                        var newSectionGlueStart = sectionStart.ProjectToLine(profileVector, edgeStart, edgeVector);
                                        var newSectionGlueEnd = sectionEnd.ProjectToLine(profileVector, edgeStart, edgeVector);
                                        var newSectionMove = newSectionGlueStart - sectionStart;
                                        var newSectionGlueMove = newSectionGlueEnd - sectionEnd;
                                        newSectionMove.Normalize();
                                        newSectionGlueMove.Normalize();
                                        // After these three edits the contour runs through
                                        // sectionStart shifted 2*tolerance toward the edge, then
                                        // sectionEnd shifted likewise, then sectionEnd itself;
                                        // with tolerance 0.5 each shift is 1.0. The later insert
                                        // at Second pushes the earlier ones one place along.
                                        contour.Segments.Insert(crosses[1].Second + 1, new LineSegment2D(sectionEnd));
                                        AppendCutPoint(sectionEnd + newSectionGlueMove * 2.0 * tolerance, crosses[1].Second, contour);
                                        contour.Segments.Insert(crosses[1].Second, new LineSegment2D(sectionStart + newSectionMove * 2.0 * tolerance));
                                        var clipper = new ClipperController(5.0, 1e8, false);
                                        clipper.Add(resultRegion.GetOuterContour(), PolyType.ptSubject);
                                        clipper.Add(contour, PolyType.ptClip);
                                        // Only the first resulting region's outer contour is kept,
                                        // and the hole is removed only when Clipper returned a
                                        // region.
                                        var clippedRegions = clipper.Difference();
                                        if (clippedRegions.Any())
                                        {
                                            resultRegion.OuterContour = clippedRegions.First().GetOuterContour();
                                            resultRegion.GetInnerContours().RemoveAt(i);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Closes an open outer contour: if the last end point already matches the start within
            // 1e-7 it is snapped onto it exactly, otherwise CloseContour is called; an empty
            // contour is left as is.
            if (!resultRegion.GetOuterContour().IsClosed())
            {
                if (resultRegion.GetOuterContour().Segments.Count > 0)
                {
                    if (Methods.PointsEqual(resultRegion.GetOuterContour().StartPoint,
                        resultRegion.GetOuterContour().Segments[resultRegion.GetOuterContour().Segments.Count - 1].EndPoint, 1e-7))
                    {
                        resultRegion.GetOuterContour().Segments[resultRegion.GetOuterContour().Segments.Count - 1].EndPoint =
                            resultRegion.GetOuterContour().StartPoint;
                    }
                    else
                    {
                        resultRegion.GetOuterContour().CloseContour();
                    }
                }
            }

            return stiffenerRegion2D;
        }

        /// <summary>
        /// Moves the end of the segment at segmentIndex to the given point; when that segment is
        /// the last one, a segment ending at the same point is appended first.
        /// </summary>
        private static void AppendCutPoint(System.Windows.Point firstPolyLineCrossPointOnOuterContour, int segmentIndex,
            IPolyLine2D currentContour)
        {
            if (segmentIndex + 1 == currentContour.Segments.Count)
            {
                currentContour.Segments.Add(new LineSegment2D(firstPolyLineCrossPointOnOuterContour.GetPoint()));
            }

            currentContour.Segments[segmentIndex].EndPoint = firstPolyLineCrossPointOnOuterContour.GetPoint();
        }

        /// <summary>
        /// Segment i's end point is vertex i of the contour; its start comes from
        /// GetPreviousPoint(i).
        /// </summary>
        private static System.Windows.Point GetPointAt(int segmentIndex, IPolyLine2D currentContour)
        {
            return currentContour.Segments[segmentIndex].EndPoint;
        }

        /// <param name="index">ordinal number of segment</param>
        private static System.Windows.Point GetNextPoint(int index, IPolyLine2D contour)
        {
            // Wraps around: for the last segment the end of segment 0 is returned.
            if (index + 1 == contour.Segments.Count)
            {
                return contour.Segments[0].EndPoint;
            }
            return contour.Segments[index + 1].EndPoint;
        }

        /// <param name="index">ordinal number of segment</param>
        private static System.Windows.Point GetPreviousPoint(int index, IPolyLine2D contour)
        {
            // Segment 0 has no predecessor, so its start is the contour's start point.
            if (index == 0)
            {
                return contour.StartPoint;
            }
            return contour.Segments[index - 1].EndPoint;
        }
    }
}
