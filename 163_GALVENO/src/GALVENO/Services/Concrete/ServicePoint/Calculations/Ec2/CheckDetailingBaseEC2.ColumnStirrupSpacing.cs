/*
 * Checks the maximum spacing of column stirrups for the Eurocode 2 ULS detailing check and records
 * a non-conformity when the check fails. Sections not flagged as columns, or for which the setup
 * gives no spacing limit, are skipped. Usually the largest stirrup distance is compared with the
 * setup limit. For one annex code with higher fck, a ResULSDetailingStirrupDistBS result is built
 * instead from section area, stirrup steel volume, fcd, fyd, the governing stirrup's size and
 * spacing, and the spacings of the main bars held along its outline; IsStirrupNearBar decides
 * which extra stirrups join the volume sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System.Windows;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    using Math = System.Math;

    public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
    {
        /// <summary>
        /// Reads material, section and reinforcement from result and writes its findings into
        /// result.Detailing, so it must run after those inputs are filled in.
        /// </summary>
        private void CheckColumnShearReinfDistance(DetailingContext result)
        {
            // Bitwise flag test: only sections carrying the DCol location flag are treated as
            // columns here.
            if ((result.Flags2 & ResULSLocation.DCol) == 0)
            {
                return;
            }

            // The limit depends on the smallest bar diameter and the design situation; a null
            // limit means there is nothing to check, so the method leaves result untouched.
            double? maxShearReinfDistColumn = MySetup.NA_9_5_3_3_MaxShearReinfDistColumn(result.Reinforcement.GetMinDiameter(), result.DesignSituation);
            if (!maxShearReinfDistColumn.HasValue)
            {
                return;
            }

            // Marks that the SW_MAX check took part; the OR keeps every other detailing flag that
            // is already set.
            if ((result.Detailing.type & DetailingType.SW_MAX) == 0)
            {
                result.Detailing.type |= DetailingType.SW_MAX;
            }

            // fck at the concrete's time and maturity, used only to choose which of the two
            // branches runs.
            double fck = ((IMatConcreteECEN)result.ConcreteMaterialData.StressStrainDiagram.Material).Fck_t(result.ConcreteMaterialData.Time, result.MaturityTS, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            // The detailed branch runs only for this annex code and only when IsGreater reports
            // fck above 50e6 with relative tolerance 1e-1; every other case takes the plain
            // spacing comparison in the else branch.
            if (MySetup.AnnexCode == NationalAnnexCode.CZ_CSN_EN_1992_2_01_11_2006_2 && Extension.IsGreater(fck, 50e6, epsilonRelative: 1e-1))
            {
                double fcd = ((IMatConcreteECEN)result.ConcreteMaterialData.StressStrainDiagram.Material).Fcd_t(MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, result.Detailing.fck), MySetup.NA_2_4_2_4_1_gammac(result.DesignSituation), result.ConcreteMaterialData.Time, result.MaturityTS, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double fyd = CssModelMaterialOperationsEC2.GetAverageFyd(result.Section, MySetup.NA_2_4_2_4_1_gammaS(result.DesignSituation));
                // Section area is stored as the concrete volume, matching the stirrup volume
                // below, which is also taken per unit length of column.
                double VolumeConcrete = CssModelPolygonOperations.GetArea(result.Section);
                StirrupSettings stirrupSettings = new StirrupSettings(StirrupType.CircularOrRectangular, result.DimensionMultiplier, result.Detailing.Fd.GetShearDirection());
                // Only stirrups matching the type, the multiplier and the shear direction of the
                // design force take part.
                IEnumerable<IStirrupCompModel> stirrups = CssModelStirrupOperations.Selection(result.Reinforcement, stirrupSettings);
                double VolumeStirrups = 0;
                IList<IStirrupCompModel> stirr = new List<IStirrupCompModel>();
                foreach (var stirrup in stirrups)
                {
                    // Steel volume per unit column length is outline length times bar area divided
                    // by spacing; e.g. length 1.2, diameter 0.01, distance 0.2 gives 1.2 ×
                    // 7.854e-5 / 0.2 ≈ 4.712e-4. This running sum is provisional and is replaced
                    // further down.
                    VolumeStirrups += stirrup.Geometry.Length * stirrup.Diameter * stirrup.Diameter * Math.PI / 4 / stirrup.Distance;
                    bool isCircle = true;
                    // A stirrup counts as circular only when every one of its segments is an arc;
                    // the first non-arc segment ends the test.
                    foreach (var segm in stirrup.Geometry.Segments)
                    {
                        if (!(segm is ICircularArcSegment2D))
                        {
                            isCircle = false;
                            break;
                        }
                    }
                    if (isCircle)
                    {
                        stirr.Add(stirrup);
                    }
                }
                // IsCircle is true as soon as one all-arc stirrup exists, even when rectangular
                // stirrups are present as well.
                ResULSDetailingStirrupDistBS detailingStirrupDist = new ResULSDetailingStirrupDistBS
                {
                    VolumeConcrete = VolumeConcrete,
                    VolumeStirrups = VolumeStirrups,
                    fcd = fcd,
                    fyd = fyd,
                    IsCircle = stirr.Count > 0
                };
                // Holds only the stirrups whose volume enters the final VolumeStirrups figure.
                IList<IStirrupCompModel> stirrupsToVolume = new List<IStirrupCompModel>();
                if (detailingStirrupDist.IsCircle)
                {
                    detailingStirrupDist.D0 = 0;
                    IStirrupCompModel maxCircleStirrup = null;
                    // D0 becomes the largest bounding-box side among the circular stirrups; the
                    // strict comparison keeps the first of equal sizes, and only that stirrup's
                    // spacing and volume are used.
                    foreach (IStirrupCompModel actStirr in stirr)
                    {
                        double actD0 = Math.Max(actStirr.Geometry.Bounds.Height, actStirr.Geometry.Bounds.Width);
                        if (actD0 > detailingStirrupDist.D0)
                        {
                            detailingStirrupDist.D0 = actD0;
                            maxCircleStirrup = actStirr;
                        }
                    }

                    stirrupsToVolume.Add(maxCircleStirrup);
                    detailingStirrupDist.s = maxCircleStirrup.Distance;

                }
                else
                {
                    // Picks the stirrup whose larger bounding side and outline length both reach
                    // the current best; with >= a later tie replaces an earlier one, and a longer
                    // stirrup with a smaller bounding side is not picked.
                    detailingStirrupDist.b0 = 0;
                    detailingStirrupDist.h0 = 0;
                    double longestSegmentLength = 0;
                    IStirrupCompModel stirrup = null;
                    foreach (var act in stirrups)
                    {
                        double actD0 = Math.Max(act.Geometry.Bounds.Height, act.Geometry.Bounds.Width);
                        double actlongestSegmentLength = act.Geometry.Length;
                        if (actD0 >= Math.Max(detailingStirrupDist.b0, detailingStirrupDist.h0) &&
                            actlongestSegmentLength >= longestSegmentLength)
                        {
                            detailingStirrupDist.b0 = act.Geometry.Bounds.Width;
                            detailingStirrupDist.h0 = act.Geometry.Bounds.Height;
                            stirrup = act;
                            longestSegmentLength = actlongestSegmentLength;
                        }
                    }

                    // Without any stirrup there is no spacing or leg layout to evaluate.
                    if (stirrup == null)
                    {
                        return;
                    }

                    stirrupsToVolume.Add(stirrup);
                    detailingStirrupDist.s = stirrup.Distance;

                    // Pairs the stirrup's region with its diameter; the diameter (Item2) sets the
                    // contact tolerances below.
                    var outline = Tuple.Create(new Region2D(stirrup.Geometry), stirrup.Diameter);
                    PointInsideRegion2D pointInRegion = new PointInsideRegion2D(outline.Item1);
                    // Keeps only bars for which IsReached returns false at their centre point.
                    List<IBarComponent> validMainRebars = result.Section.Items.OfType<IBarComponent>().Where((x) =>
                    {
                        return !pointInRegion.IsReached(x.CenterPoint);
                    }).ToList();

                    // For each bar, the positions along the stirrup outline (measured from its
                    // start point) where the bar touches a leg.
                    List<Tuple<IBarComponent, List<double>>> leg3BarDistance = new List<Tuple<IBarComponent, List<double>>>();
                    // Full outline length, used when a gap between bars wraps past the outline
                    // start.
                    double overallLength = outline.Item1.Outline.Length;
                    foreach (var rebar in validMainRebars)
                    {
                        Tuple<IBarComponent, List<double>> rebarConnections = null;
                        Point start = (Point)outline.Item1.Outline.StartPoint;
                        double actualStart = 0;

                        // Walks the segments in order; actualStart is the outline length before
                        // the current segment and start is the segment's start point.
                        for (int i = 0; i < outline.Item1.Outline.Segments.Count; i++)
                        {
                            var segm = outline.Item1.Outline.Segments[i];
                            Point actualEnd = (Point)segm.EndPoint;
                            double actualLength = segm.GetLength(ref start);
                            if (segm is CircularArcSegment2D circSegm)
                            {
                                // The arc's bounding box is a cheap prefilter before the distance
                                // test.
                                if (segm.GetBounds(ref start).Contains(rebar.CenterPoint))
                                {
                                    Point pointInLine = rebar.CenterPoint;
                                    double radius = circSegm.GetRadius(ref start);
                                    Point centre = circSegm.GetCentre(ref start);
                                    double lengBetPoints = (pointInLine.X - centre.X) * (pointInLine.X - centre.X) + (pointInLine.Y - centre.Y) * (pointInLine.Y - centre.Y);
                                    // A bar touches the arc when radius minus centre distance
                                    // minus bar radius minus twice the stirrup diameter is at most
                                    // zero; e.g. radius 0.2, distance 0.18, bar 0.02, stirrup
                                    // 0.008 gives 0.2 − 0.18 − 0.01 − 0.016 = −0.006, so it
                                    // touches.
                                    if ((radius - Math.Sqrt(lengBetPoints) - rebar.Diameter / 2 - 2 * outline.Item2).IsLesserOrEqual(0, 1e-10))
                                    {
                                        double comparedLength = (pointInLine - start).Length + (pointInLine - actualEnd).Length;
                                        if (rebarConnections == null)
                                        {
                                            rebarConnections = new Tuple<IBarComponent, List<double>>(rebar, new List<double>());
                                        }

                                        // The position on the arc is estimated from chord
                                        // distances to both ends, capped at the arc's end; e.g.
                                        // 0.1 to start and 0.3 to end on an arc of length 0.5 adds
                                        // 0.125 to actualStart.
                                        rebarConnections.Item2.Add(actualStart + actualLength * Math.Min((pointInLine - start).Length / comparedLength, 1));
                                    }


                                }
                            }
                            else if (segm is LineSegment2D)
                            {
                                Point pointInLine = rebar.CenterPoint;
                                Vector direction = actualEnd - start;
                                // Same contact band as for arcs, measured as the distance from the
                                // bar centre to the segment's line.
                                if ((GeomTools2D.LineToPointDistance(ref start, ref direction, ref pointInLine) - rebar.Diameter / 2 - 2 * outline.Item2).IsLesserOrEqual(0, 1e-10))
                                {
                                    // Foot of the perpendicular from the bar centre onto the line,
                                    // taken as the contact point.
                                    Point centre = GeomTools2D.LineIntersection(start, direction, pointInLine, direction.Perpendicular());

                                    double distance1 = (centre - start).Length;
                                    double distance2 = (actualEnd - centre).Length;

                                    // A contact within half the stirrup diameter plus two bar
                                    // diameters of either segment end counts as a corner of this
                                    // stirrup; e.g. stirrup 0.008 and bar 0.02 give 0.044.
                                    double distMinDiameter = outline.Item2 / 2 + 2 * rebar.Diameter;
                                    bool isSameAsStirrup = false;
                                    if (distMinDiameter.IsGreaterOrEqual(distance1, 1e-4) || distMinDiameter.IsGreaterOrEqual(distance2, 1e-4))
                                    {
                                        isSameAsStirrup = true;
                                    }
                                    else
                                    {
                                        // A bar touching only the middle of a straight leg counts
                                        // when another stirrup bends around it; that stirrup is
                                        // added once to the volume list.
                                        foreach (var stirrup2 in stirrups.Where((x) => { return x != stirrup; }))
                                        {
                                            if (IsStirrupNearBar(stirrup2, rebar))
                                            {
                                                if (!stirrupsToVolume.Contains(stirrup2))
                                                {
                                                    stirrupsToVolume.Add(stirrup2);
                                                }
                                                isSameAsStirrup = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (isSameAsStirrup)
                                    {
                                        if (rebarConnections == null)
                                        {
                                            rebarConnections = new Tuple<IBarComponent, List<double>>(rebar, new List<double>());
                                        }
                                        // Contact position = length before the segment plus
                                        // distance from segment start to the foot point.
                                        rebarConnections.Item2.Add(actualStart + (centre - start).Length);
                                    }
                                }
                            }

                            actualStart += actualLength;
                            start = actualEnd;
                        }

                        if (rebarConnections != null)
                        {
                            // Positions for one bar are sorted ascending; a corner bar usually has
                            // two, one on each adjoining segment.
                            rebarConnections.Item2.BubbleSort(x => x);
                            leg3BarDistance.Add(rebarConnections);
                        }
                    }

                    List<BarDistances> leg3BarDistancePerLeg3 = new List<BarDistances>();
                    // Bars are ordered by first contact, giving their sequence around the outline.
                    leg3BarDistance.BubbleSort(x => x.Item2.First());
                    if (leg3BarDistance.Count > 1)
                    {
                        // When the first bar's last position lies beyond the second bar's, its
                        // list is reversed so its smaller position comes last, as for a bar where
                        // the outline starts and ends.
                        if (leg3BarDistance[0].Item2.Last() > leg3BarDistance[1].Item2.Last())
                        {
                            leg3BarDistance[0].Item2.Reverse();
                        }


                        // Each bar is compared with its previous and next neighbour, wrapping from
                        // last to first.
                        for (int i = 0; i < leg3BarDistance.Count; i++)
                        {
                            int indBef = i == 0 ? leg3BarDistance.Count - 1 : i - 1;
                            int indAft = (i == leg3BarDistance.Count - 1) ? 0 : i + 1;

                            Tuple<IBarComponent, List<double>> actualt = leg3BarDistance[indBef];
                            Tuple<IBarComponent, List<double>> actualt2 = leg3BarDistance[i];
                            Tuple<IBarComponent, List<double>> actualt3 = leg3BarDistance[indAft];

                            // d1 starts as the straight distance between centres; x1 is the
                            // outline length from the previous bar's last contact to this bar's
                            // first, and a negative value means the gap wraps past the outline
                            // start.
                            double d1 = (actualt.Item1.CenterPoint - actualt2.Item1.CenterPoint).Length;
                            double x1 = actualt2.Item2[0] - actualt.Item2.Last();
                            if (x1 < 0)
                            {
                                x1 = overallLength - actualt.Item2.Last() + actualt2.Item2[0];
                            }

                            // If the outline gap exceeds the straight distance plus both bar
                            // radii, the clear outline gap is used; e.g. centres 0.15 apart, radii
                            // 0.01 each, x1 = 0.25 > 0.17 gives d1 = 0.23.
                            if (x1 > d1 + actualt.Item1.Diameter / 2 + actualt2.Item1.Diameter / 2)
                            {
                                d1 = x1 - actualt.Item1.Diameter / 2 - actualt2.Item1.Diameter / 2;
                            }

                            double d2 = (actualt3.Item1.CenterPoint - actualt2.Item1.CenterPoint).Length;
                            double x2 = actualt3.Item2[0] - actualt2.Item2.Last();
                            if (x2 < 0)
                            {
                                x2 = overallLength - actualt2.Item2.Last() + actualt3.Item2[0];
                            }

                            if (x2 > d2 + actualt3.Item1.Diameter / 2 + actualt2.Item1.Diameter / 2)
                            {
                                d2 = x2 - actualt3.Item1.Diameter / 2 - actualt2.Item1.Diameter / 2;
                            }

                           // Stores the smaller and larger neighbour spacing of this bar.
                           leg3BarDistancePerLeg3.Add(new BarDistances(actualt2.Item1, Math.Min(d1, d2), Math.Max(d1, d2)));
                        }

                    }
                    else if (leg3BarDistance.Count == 1)
                    {
                        // A single held bar, or none (null bar), gives the full outline length as
                        // both spacings.
                        leg3BarDistancePerLeg3.Add(new BarDistances(leg3BarDistance[0].Item1, overallLength, overallLength));
                    }
                    else
                    {
                        leg3BarDistancePerLeg3.Add(new BarDistances(null, overallLength, overallLength));
                    }

                    detailingStirrupDist.bi = new List<double>();
                    // Collects all minimum and maximum spacings into bi; each taken value drops
                    // one later exact duplicate only, so [0.2, 0.3, 0.2, 0.2] yields [0.2, 0.3,
                    // 0.2].
                    List<double> all = leg3BarDistancePerLeg3.Select((x) => x.MinDistance).Concat(leg3BarDistancePerLeg3.Select((x) => x.MaxDistance)).ToList();

                    while (all.Count > 0)
                    {
                        double actual = all[0];

                        detailingStirrupDist.bi.Add(actual);
                        all.RemoveAt(0);
                        int indD = all.FindIndex((x) => x == actual);
                        if (indD > -1) all.RemoveAt(indD);
                    }
                }

                // Recomputed from the selected stirrups only: the largest circular one, or the
                // governing rectangular one plus stirrups that share held bars.
                VolumeStirrups = 0;
                foreach (var act2 in stirrupsToVolume)
                {
                    VolumeStirrups += act2.Geometry.Length * act2.Diameter * act2.Diameter * Math.PI / 4 / act2.Distance;
                }

                detailingStirrupDist.VolumeStirrups = VolumeStirrups;

                result.Detailing.ColumnStirrupsDistancesBS = detailingStirrupDist;
                // CheckValue keeps the worst value across detailing checks, so this check can
                // raise it but never lower it.
                result.Detailing.CheckValue = Math.Max(result.Detailing.CheckValue, detailingStirrupDist.CheckValue);
                if (detailingStirrupDist.Result != CheckResult.Ok)
                {
                    // The issue is looked up by the GUID of the
                    // UlsDetailingMaxShearReinfDistanceECEN type.
                    INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxShearReinfDistanceECEN).GUID).GetNonConformity();
                    result.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
                }
            }
            else
            {
                // Plain branch: stores the setup limit and the largest stirrup distance, then lets
                // CheckMaxShearReinfDistanceCheckValue compare them.
                result.Detailing.MaxShearReinfDistanceCheck = maxShearReinfDistColumn.Value;
                var stirrupSettings = new StirrupSettings(StirrupType.CircularOrRectangular, result.DimensionMultiplier, result.Detailing.Fd.GetShearDirection());
                result.Detailing.MaxShearReinfDistance = CssModelStirrupOperations.GetMaxStirrupDistance(result.Reinforcement, stirrupSettings);
                if (!result.Detailing.CheckMaxShearReinfDistanceCheckValue())
                {
                    INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxShearReinfDistanceECEN).GUID).GetNonConformity();
                    result.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
                }
            }
        }

        /// <summary>
        /// Returns true when a bend point of stirrup2 lies within half its diameter plus two bar
        /// diameters (tolerance 1e-4) of the bar centre. Bend points are open ends and joints where
        /// the reversed incoming tangent and the next outgoing tangent are at most 177° apart (a
        /// straight run gives 180°); for arc segments both end points must be near the bar.
        /// </summary>
        private bool IsStirrupNearBar(IStirrupCompModel stirrup2, IBarComponent rebar)
        {
            Point start = (Point)stirrup2.Geometry.StartPoint;

            double distMinDiameter = stirrup2.Diameter / 2 + 2 * rebar.Diameter;

            for (int i = 0; i < stirrup2.Geometry.Segments.Count; i++)
            {
                ISegment2D segm = stirrup2.Geometry.Segments[i];
                Point end = (Point)segm.EndPoint;
                if (i == 0)
                {
                    // Closed outline: the first segment counts only as an arc with both ends near
                    // the bar; open outline: its free start point is tested.
                    if (stirrup2.Geometry.IsClosed)
                    {
                        if (segm is ICircularArcSegment2D)
                        {
                            if ((end - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                            {
                                if ((start - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if ((start - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                        {
                            return true;
                        }
                    }
                }

                // Closed outline: the joint back to the first segment is tested by angle, else the
                // last arc's two ends; open outline: its free end point is tested.
                if (i == stirrup2.Geometry.Segments.Count - 1)
                {
                    if (stirrup2.Geometry.IsClosed)
                    {
                        Vector direction = stirrup2.Geometry.Segments[0].GetTangentOnSegment(ref end, 0);
                        if (Math.Abs(Vector.AngleBetween(segm.GetTangentOnSegment(ref start, 1) * -1, direction)).IsLesserOrEqual(177, 1e-3))
                        {
                            if ((end - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                            {
                                return true;

                            }
                        }
                        else if (segm is ICircularArcSegment2D)
                        {
                            if ((end - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                            {
                                if ((start - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                                {
                                    return true;
                                }
                            }
                        }

                    }
                    else
                    {
                        if ((end - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                        {
                            return true;
                        }
                    }
                }

                // Interior segments test the joint with the following segment in the same way.
                if (i != 0)
                {
                    if (i != (stirrup2.Geometry.Segments.Count - 1))
                    {
                        Vector direction = stirrup2.Geometry.Segments[i + 1].GetTangentOnSegment(ref end, 0);
                        if (Math.Abs(Vector.AngleBetween(segm.GetTangentOnSegment(ref start, 1) * -1, direction)).IsLesserOrEqual(177, 1e-3))
                        {
                            if ((end - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                            {
                                return true;
                            }
                        }
                        else if (segm is ICircularArcSegment2D)
                        {
                            if ((end - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                            {
                                if ((start - rebar.CenterPoint).Length.IsLesserOrEqual(distMinDiameter, 1e-4))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                // The next segment starts where this one ended, since the tangent calls need each
                // segment's start point.
                start = end;
            }
            return false;
        }
    }
}
