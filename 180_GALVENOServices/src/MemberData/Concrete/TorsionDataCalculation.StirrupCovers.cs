/*
 * Works out a concrete cover for each edge of a torsion stirrup polyline, checks that the torsion
 * stirrups share their parameters, and rebuilds a section outline offset from the stirrup by those
 * covers. FindCoverForStirrup asks FindCoverForStirrupEdge for each stirrup edge, then makes every
 * cover equal to the smallest one. CreateAlternativeCssForTorsionCheck takes that cover list, with
 * one entry per segment, offsets the stirrup by it and passes the closed result to CreateCss. A
 * failed offset is recorded as a non-conformity instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using GALVENO.Common.Services;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;

namespace GALVENO.Services.MemberData.Concrete
{
    // FindCoverForStirrup = finds for each edge the cover of stirrup
    public partial class TorsionDataCalculation
    {
        private static IList<double> FindCoverForStirrup(GALVENO.Geometry2D.IPolyLine2D torsionStirrup, IReinforcedSection reinfSection)
        {
            if (torsionStirrup == null)
                return null;

            List<double> covers = new List<double>();
            // Default cover from the setup, used for any edge whose measured cover comes back NaN.
            var closestPosit = reinfSection.StirrupCombinations().CoverSetup().GetCover(-1, -1);
            var torsionBegP = torsionStirrup.BeginPoint();
            // torsionBegP carries the previous segment's end, so each edge is measured from its
            // own start to its end.
            foreach (var torsionEdge in torsionStirrup.Segments())
            {
                var torsionEndP = torsionEdge.EndPoint();
                var coverEdge = FindCoverForStirrupEdge(reinfSection, torsionBegP.ToPoint(), torsionEndP.ToPoint());
                covers.Add(double.IsNaN(coverEdge) ? closestPosit : coverEdge);
                torsionBegP = torsionEndP;
            }
            // The list keeps one entry per segment, all set to the minimum. For measured covers
            // 30, 25 and 40 the result is 25, 25, 25. A stirrup with no segments makes Min throw
            // on the empty list.
            var minCover = covers.Min();
            var coversList = new List<double>();
            for (int i = 0; i < covers.Count; i++)
            {
                coversList.Add(minCover);
            }
            return coversList;
        }

        /// <summary>
        /// Returns the smallest distance found from the stirrup edge beg-end to the outline edges
        /// of the cross-section components, capped at half of reinfSection.GetDiameter(). It stays
        /// NaN when no outline edge gives a distance.
        /// </summary>
        private static double FindCoverForStirrupEdge(IReinforcedSection reinfSection, Point beg, Point end)
        {
            Point start = new Point(), startDir = new Point(), midP = new Point();
            double cover = double.NaN;
            foreach (var css in reinfSection.CssComponents().ToXElementsForCrossSections())
            {
                var cssBeg = css.GetGeometry().Outline().BeginPoint().ToPoint();
                int index = 0;
                foreach (var cssEdge in css.GetGeometry().Outline().Segments())
                {
                    var cssEdgeEnd = cssEdge.EndPoint().ToPoint();
                    // Outline edges are probed only where CompareSegment returns 1 for one of the
                    // two orientations of that edge; all other edges just advance cssBeg.
                    if (beg.CompareSegment(end, cssBeg, cssEdgeEnd, 0.001) != 1 && beg.CompareSegment(end, cssEdgeEnd, cssBeg, 0.001) != 1)
                    {
                        cssBeg = cssEdgeEnd;
                        ++index;
                        continue;
                    }

                    // start holds a tenth of the stirrup edge as a step, and startDir is the
                    // probe, which starts at beg. For beg (0,0) and end (100,0) the probes are x =
                    // 0, 10, …, 100, which is 11 samples.
                    start.Reset((end.X - beg.X) / 10, (end.Y - beg.Y) / 10);
                    startDir.Reset(beg.X, beg.Y);
                    for (int i = 0; i <= 10; i++)
                    {
                        var p = cssBeg.Point(cssEdgeEnd, startDir);

                        // only if the point lies strictly inside the css edge
                        if (cssBeg.SegmentContains(cssEdgeEnd, p) && (cssBeg.Distance(cssEdgeEnd) - cssBeg.Distance(p) > 1e-10) && (cssBeg.Distance(cssEdgeEnd) - cssEdgeEnd.Distance(p) > 1e-10))
                        {
                            double c = startDir.Distance(p);
                            if (double.IsNaN(cover) || cover > c)
                                cover = c;

                            // Setting i to 100 ends the sampling loop, so only the first matching
                            // probe on this outline edge counts.
                            i = 100;
                            continue;
                        }

                        startDir.Reset(startDir.X + start.X, startDir.Y + start.Y);
                    }
                    cssBeg = cssEdgeEnd;
                    ++index;
                }
            }

            // Fallback when no probe matched: the distances from the start, end and midpoint of
            // the stirrup edge to every outline edge are used instead.
            if (double.IsNaN(cover))
            {
                midP.Reset((beg.X + end.X) / 2, (beg.Y + end.Y) / 2);
                List<Point> pointsList = new List<Point>();
                pointsList.Add(beg);
                pointsList.Add(end);
                pointsList.Add(midP);
                foreach (var css in reinfSection.CssComponents().ToXElementsForCrossSections())
                {
                    var cssBeg = css.GetGeometry().Outline().BeginPoint().ToPoint();
                    int index = 0;
                    foreach (var cssEdge in css.GetGeometry().Outline().Segments())
                    {
                        var cssEdgeEnd = cssEdge.EndPoint().ToPoint();
                        foreach (var point in pointsList)
                        {
                            var distP = cssBeg.Distance(cssEdgeEnd, point);

                            // Distances that come back NaN are skipped so they do not replace a
                            // valid minimum.
                            if (double.IsNaN(distP))
                                continue;

                            cover = double.IsNaN(cover) || (cover > distP) ? distP : cover;
                        }
                        cssBeg = cssEdgeEnd;
                        ++index;
                    }
                }
            }

            // Math.Min returns NaN when cover is still NaN, and the caller then uses its default
            // cover.
            return Math.Min(cover, reinfSection.GetDiameter() / 2);
        }

        /// <summary>
        /// Diameter of the first stirrup combination, or 0 when there is none.
        /// </summary>
        private static double AlternativeStirrupTorsionDiameter(IReinforcedSection reinfSection)
        {
            IOneStirrup stirrup = reinfSection.StirrupCombinations().FirstOrDefault();
            if (stirrup == null)
                return 0;

            return stirrup.Diameter;
        }

        private static bool CheckTorsionStirrupsParameters(IReinforcedSection reinfSection)
        {
            //Works only if at least 2 stirrups are found with Torsion type
            var allStirrups = reinfSection.StirrupCombinations().ToList();
            // With fewer than two torsion stirrups there is nothing to compare, so the check
            // passes.
            if (allStirrups.Where(s => s.IsTorsionStirrup == true).Count() < 2)
                return true;

            var firstStirrup = allStirrups.Where(s => s.IsTorsionStirrup == true).FirstOrDefault();
            double diameter = firstStirrup.Diameter;
            int positSign = firstStirrup.FlexureStirrupPosit == null ? -1 : firstStirrup.FlexureStirrupPosit.Sign;
            double positValue = firstStirrup.Distance;
            bool parameterConditionMet = true;
            // Each torsion stirrup is compared with the first: its diameter and distance must
            // match within 0.0001, and its FlexureStirrupPosit sign must match. A null
            // FlexureStirrupPosit on any torsion stirrup, including the first, makes the result
            // false.
            foreach (var stirrup in allStirrups.Where(s => s.IsTorsionStirrup == true))
            {
                parameterConditionMet = parameterConditionMet && diameter.EqualTo(stirrup.Diameter, 0.0001);
                parameterConditionMet = parameterConditionMet && (stirrup.FlexureStirrupPosit != null && positSign == stirrup.FlexureStirrupPosit.Sign);
                parameterConditionMet = parameterConditionMet && positValue.EqualTo(stirrup.Distance, 0.0001);
            }

            return parameterConditionMet;
        }

        /// <summary>
        /// Both out values stay null and 0 when the offset fails.
        /// </summary>
        private static Geometry2D.IRegion2D CreateAlternativeCssForTorsionCheck(GALVENO.Geometry2D.IPolyLine2D torsionStirrup, IList<double> covers,
                    IReinforcedSection reinfSection, double? torsionMoment, EffThicknessCalcType effThicknessCalcType, ICalculationSetup concSetup,
                    INonConformityInSection nonConformity,
                    out Geometry2D.IRegion2D regionInAxis, out double effCssThickness)
        {
            regionInAxis = null;
            effCssThickness = 0;

            var isClockWise = torsionStirrup.isClockWise();

            // One vertex per segment: the begin point plus the end of every segment except the
            // last. This keeps the point count equal to the cover count.
            var points = new Point[torsionStirrup.Segments().Count];
            points[0] = new Point(torsionStirrup.BeginPoint().X, torsionStirrup.BeginPoint().Y);
            for (int i = 0; i < torsionStirrup.Segments().Count - 1; ++i)
            {
                points[i + 1] = new Point(torsionStirrup.Segments().ElementAt(i).EndPoint().X, torsionStirrup.Segments().ElementAt(i).EndPoint().Y);
            }

            // create covers
            double[] coversValue = new double[covers.Count()];
            int index = 0;
            foreach (var cover in covers)
            {
                // The covers are negated for a clockwise stirrup, so the sign passed to Offset2dIn
                // follows the winding.
                coversValue[index] = isClockWise ? -cover : cover;
                ++index;
            }

            var stirrupAxis = points.FromPointsToPolyLines(true, true).Offset2dIn(coversValue);
            // A missing or empty offset registers ReinfSectiEffCssNotCreated for this torsion
            // moment and returns null.
            if (stirrupAxis == null || stirrupAxis.Length < 1)
            {
                CheckUtils.UpdateNonConformitiesInSection(concSetup, nonConformity, typeof(GALVENO.Services.NonConformity.Concrete.Ec2.ReinfSectiEffCssNotCreated).GUID, torsionMoment);
                return null;
            }

            // Only the first offset polyline is used. It is rebuilt from its vertices, and a last
            // segment back to the first vertex closes it.
            var segments = new List<Point>(stirrupAxis[0].GetPolyLineSegments());
            var torsionStirrupCorrect = new GALVENO.Geometry2D.PolyLine2D(segments.Count);
            torsionStirrupCorrect.StartPoint = segments.FirstOrDefault().ToIdaPoint();
            for (int i = 1; i < segments.Count; ++i)
            {
                torsionStirrupCorrect.Segments().Add(new GALVENO.Geometry2D.LineSegment2D(segments.ElementAt(i)));
            }
            torsionStirrupCorrect.Segments().Add(new GALVENO.Geometry2D.LineSegment2D(segments.FirstOrDefault()));
            // The winding and the caller's settings are passed on, and CreateCss fills both out
            // values.
            return CreateCss(torsionStirrupCorrect, isClockWise, reinfSection, torsionMoment, effThicknessCalcType, concSetup, nonConformity, out regionInAxis, out effCssThickness);
        }
    }

}
