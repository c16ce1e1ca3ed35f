/*
 * Reads tabulated fire-resistance curves from FireResistanceLookup and prepares them for
 * interpolation in the EC2 fire check. The Bracket methods map a section size, width, axis
 * distance or axis-distance-to-depth ratio onto two neighbouring tabulated values or indices, plus
 * a 0–1 interpolation parameter. SelectResistanceFunction picks which table to read for a given m
 * and lnX pair. GetResistanceCurve, CollectCurveRows and ComputeCurvePoints fetch the corner point
 * lists for those neighbours and pass them to InterpolatePointLists, InterpolateCells or
 * InterpolateQuads; in the latter two, an empty corner makes the method return an empty list.
 * TryGetSectionDimensions reads section geometry, and DispatchTwoWaySlab routes a slab to
 * CalculateFireResistance or CalculateSlabResistance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry2D;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using FireResistance;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
    {
        /// <summary>
        /// Returns the tabulated point list for width bw, blending two rows only when bw lies
        /// strictly inside the 0.2–0.5 or 0.5–0.7 band. Widths at or outside the band edges, such
        /// as exactly 0.5 or anything below 0.2, are looked up directly.
        /// </summary>
        private IList<Tuple<double, double>> GetResistanceCurve(
            FrResistanceType frResistanceType, double bw)
        {
            // The 1e-10 tolerance keeps widths within rounding of 0.2, 0.5 or 0.7 out of the
            // interpolating branch, so a tabulated width is read as it stands.
            if (bw.IsGreater(0.2, 1e-10) && bw.IsLesser(0.5, 1e-10)
                || bw.IsGreater(0.5, 1e-10) && bw.IsLesser(0.7, 1e-10))
            {
                // Example: bw 0.3 gives lowWcp 0.2 and highWcp 0.5, so the parameter is (0.3 -
                // 0.2) / 0.3 ≈ 0.333; bw 0.6 gives 0.5 and 0.7 and a parameter of 0.5.
                var lowWcp = bw.IsLesser(0.5, 1e-10) ? 0.2 : 0.5;
                var highWcp = bw.IsLesser(0.5, 1e-10) ? 0.5 : 0.7;
                var lnXTuple1 = FireResistanceLookup.GetResistanceEntries(frResistanceType, lowWcp);
                var lnXTuple2 = FireResistanceLookup.GetResistanceEntries(frResistanceType, highWcp);
                // Each entry is rebuilt as a new Tuple<double, double> so both rows reach the
                // interpolation as lists.
                var lnXValuesMin = lnXTuple1.Select(item => new Tuple<double, double>(item.Item1, item.Item2)).ToList();
                var lnXValuesMax = lnXTuple2.Select(item => new Tuple<double, double>(item.Item1, item.Item2)).ToList();
                                
                // The fraction of the width across the band is passed as the interpolation
                // parameter between the lower and upper tabulated rows.
                return InterpolatePointLists(lnXValuesMin, lnXValuesMax, (bw - lowWcp) / (highWcp - lowWcp));
            }

            // Outside the two bands the width is passed to the lookup unchanged.
            return FireResistanceLookup.GetResistanceEntries(frResistanceType, bw).Select(item => new Tuple<double, double>(item.Item1, item.Item2)).ToList();
        }

        /// <summary>
        /// Builds one InterpolationCell per m value from lookups at lnXValues[0] and lnXValues[1],
        /// then interpolates across the cells at bw and axisDistance. lnXValues must hold at least
        /// two entries.
        /// </summary>
        private IList<Tuple<double, double>> CollectCurveRows(
            IList<double> mValues, double axisDistance, IList<double> lnXValues, double bw,
            FrResistanceType frResistanceType)
        {
            var lst = new List<InterpolationCell>();

            foreach (var m in mValues)
            {
                var frd = new InterpolationCell
                {
                    R0C0 = FireResistanceLookup.GetResistancePoints(frResistanceType, m, lnXValues[0]),
                    R0C1 = FireResistanceLookup.GetResistancePoints(frResistanceType, m, lnXValues[1]),
                    R1C0 = FireResistanceLookup.GetResistancePoints(frResistanceType, m, lnXValues[0]),
                    R1C1 = FireResistanceLookup.GetResistancePoints(frResistanceType, m, lnXValues[1])
                };
                // A single empty corner for any m aborts the whole curve with an empty list
                // instead of interpolating over a partial set of cells.
                if (!frd.R0C0.Any() || !frd.R0C1.Any()||!frd.R1C0.Any()|| !frd.R1C1.Any())
                {
                    return new List<Tuple<double, double>>();
                }
                
                lst.Add(frd);
            }
            return InterpolateCells(lst, bw, axisDistance);
        }

        /// <summary>
        /// Collects one EccentricityMatrix for every pair of lnX line and m value, with rows taken
        /// from frNrLines[0] and [1] and columns from lnXValues[0] and [1]. It interpolates them
        /// only when the cover reaches the smallest tabulated axis distance. mValues must contain
        /// only 0.1, 0.5 or 1, and lnXLines only 0 to 2; any other pair makes
        /// SelectResistanceFunction return null, and the Invoke calls then throw.
        /// </summary>
        private IList<Tuple<double, double>> ComputeCurvePoints(double eForOneSideCover, IList<double> mValues, IList<int> lnXLines, IList<int> frNrLines, IList<double> lnXValues, double bw, double h, double aSd1, double aSd2, FrResistanceType frResistanceType)
        {
            var lst = new List<EccentricityMatrix>();
            // A set, so an axis distance repeated across matrices is stored once; only its minimum
            // is used below.
            var axisDistanceValues = new HashSet<double>();

            foreach (var lnX in lnXLines)
            {
                foreach (var m in mValues)
                {
                    // The table read depends on both m and lnX, so the delegate is chosen inside
                    // the inner loop.
                    var getResValue = SelectResistanceFunction(m, lnX);

                    var two = new EccentricityMatrix
                    {
                        Eccentricity = GetFireResistanceFactor(lnX, out _),
                        R0C0 = getResValue.Invoke(frResistanceType, frNrLines[0], lnXValues[0]),
                        R0C1 = getResValue.Invoke(frResistanceType, frNrLines[0], lnXValues[1]),
                        R1C0 = getResValue.Invoke(frResistanceType, frNrLines[1], lnXValues[0]),
                        R1C1 = getResValue.Invoke(frResistanceType, frNrLines[1], lnXValues[1])
                    };
                    // As in CollectCurveRows, one empty corner abandons every matrix gathered so
                    // far and yields an empty list.
                    if (!two.R0C0.Any() || !two.R0C1.Any()||!two.R1C0.Any()||!two.R1C1.Any())
                    {
                        return new List<Tuple<double, double>>();
                    }

                    // Only the first point's Item1 of each row's C0 corner feeds the minimum axis
                    // distance.
                    var isAdd1 = axisDistanceValues.Add(two.R0C0[0].Item1);
                    var isAdd2 = axisDistanceValues.Add(two.R1C0[0].Item1);

                    lst.Add(two);
                }
            }

            // Min throws on an empty set, which happens when lnXLines or mValues is empty.
            var aSdFirstLevelMin = axisDistanceValues.Min();
            var eCoverRealFinal = eForOneSideCover * 1000; // [mm] = [m] * 1000
            var resultsAxisDist = new List<Tuple<double, double>>();
            // Example: eForOneSideCover 0.035 becomes 35; if the smallest collected axis distance
            // is 40, interpolation is skipped and the caller gets the same empty list as for a
            // missing table row.
            if (eCoverRealFinal.IsGreaterOrEqual(aSdFirstLevelMin))
            {
                foreach (var item in InterpolateQuads(lst, bw, h, aSd1, aSd2))
                {
                    // Both coordinates are divided by 1000, the inverse of the scaling applied to
                    // the cover above, so results come back in the same unit as eForOneSideCover.
                    resultsAxisDist.Add(Tuple.Create(item.Item1 / 1000, item.Item2 / 1000));
                }
            }
            return resultsAxisDist;
        }

        /// <summary>
        /// Brackets istdCover between neighbouring multiples of 10 from 30 to 80 and sets how far
        /// it lies from the lower to the upper one. Values at or below 30, or above 80, return the
        /// end value twice with parameter 1. A boundary value matches the lower band first, so 40
        /// gives [30, 40] with parameter 1, while 45 gives [40, 50] with 0.5.
        /// </summary>
        private IList<int> BracketBySize(double istdCover, out double paramLnXInterpol)
        {
            var result = new List<int>();
            paramLnXInterpol = 1;
            if (istdCover.IsLesserOrEqual(30))
            {
                result.Add(30);
                result.Add(30);
                paramLnXInterpol = 1.0;
            }
            else if (istdCover.IsGreaterOrEqual(30) && istdCover.IsLesserOrEqual(40))
            {

                result.Add(30);
                result.Add(40);
                paramLnXInterpol = (istdCover - 30) / 10.0;
            }
            else if (istdCover.IsGreaterOrEqual(40) && istdCover.IsLesserOrEqual(50))
            {
                result.Add(40);
                result.Add(50);
                paramLnXInterpol = (istdCover - 40) / 10.0;
            }
            else if (istdCover.IsGreaterOrEqual(50) && istdCover.IsLesserOrEqual(60))
            {
                result.Add(50);
                result.Add(60);
                paramLnXInterpol = (istdCover - 50) / 10.0;
            }
            else if (istdCover.IsGreaterOrEqual(60) && istdCover.IsLesserOrEqual(70))
            {

                result.Add(60);
                result.Add(70);
                paramLnXInterpol = (istdCover - 60) / 10.0;
            }
            else if (istdCover.IsGreaterOrEqual(70) && istdCover.IsLesserOrEqual(80))
            {
                result.Add(70);
                result.Add(80);
                paramLnXInterpol = (istdCover - 70) / 10.0;
            }
            else if (istdCover.IsGreaterOrEqual(80))
            {
                result.Add(80);
                result.Add(80);
                paramLnXInterpol = 1.0;
            }
            return result;
        }

        /// <summary>
        /// Brackets bw between the tabulated widths 0.15, 0.30, 0.50 and 0.70 in the same way. For
        /// example, 0.4 gives [0.30, 0.50] with parameter (0.4 - 0.30) / 0.20 = 0.5. Widths outside
        /// 0.15–0.70 are pinned to the nearer end with parameter 1.
        /// </summary>
        private IList<double> BracketByRatio(double bw, out double paramLnXInterpol)
        {
            IList<double> result = new List<double>();
            paramLnXInterpol = 1;

            if (bw.IsLesserOrEqual(0.15))
            {
                result.Add(0.15);
                result.Add(0.15);
                paramLnXInterpol = 1.0;
            }
            else if (bw.IsGreaterOrEqual(0.15) && bw.IsLesserOrEqual(0.30))
            {
                result.Add(0.15);
                result.Add(0.30);
                paramLnXInterpol = (bw - 0.15) / 0.15;
            }
            else if (bw.IsGreaterOrEqual(0.30) && bw.IsLesserOrEqual(0.50))
            {
                result.Add(0.30);
                result.Add(0.50);
                paramLnXInterpol = (bw - 0.30) / 0.20;
            }
            else if (bw.IsGreaterOrEqual(0.50) && bw.IsLesserOrEqual(0.70))
            {
                result.Add(0.50);
                result.Add(0.70);
                paramLnXInterpol = (bw - 0.50) / (0.70 - 0.50);
            }
            else if (bw.IsGreaterOrEqual(0.70))
            {
                result.Add(0.70);
                result.Add(0.70);
                paramLnXInterpol = 1.0;
            }
            return result;
        }

        /// <summary>
        /// Same bracketing over 0.10, 0.50 and 1 for axisDistance: 0.3 gives [0.10, 0.50] with
        /// parameter 0.2 / 0.40 = 0.5, and 0.75 gives [0.50, 1] with 0.5.
        /// </summary>
        private IList<double> BracketByRatioWide(double axisDistance, out double paramLnXInterpol)
        {
            IList<double> result = new List<double>();
            paramLnXInterpol = 1;

            if (axisDistance.IsLesserOrEqual(0.10))
            {
                result.Add(0.10);
                result.Add(0.10);
                paramLnXInterpol = 1.0;
            }
            else if (axisDistance.IsGreaterOrEqual(0.10) && axisDistance.IsLesserOrEqual(0.50))
            {
                result.Add(0.10);
                result.Add(0.50);
                paramLnXInterpol = (axisDistance - 0.10) / 0.40;
            }
            else if (axisDistance.IsGreaterOrEqual(0.50) && axisDistance.IsLesserOrEqual(1))
            {
                result.Add(0.50);
                result.Add(1);
                paramLnXInterpol = (axisDistance - 0.50) / 0.50;
            }
            else if (axisDistance.IsGreaterOrEqual(1))
            {
                result.Add(1);
                result.Add(1);
                paramLnXInterpol = 1;
            }
            return result;
        }

        /// <summary>
        /// Brackets the ratio aSd / h, returning indices 0, 1 or 2 for the ratios 0.025, 0.25 and
        /// 0.50; this is the same range SelectResistanceFunction accepts for lnX. Example: aSd 0.05
        /// and h 0.4 give 0.125, so the result is [0, 1] with parameter (0.125 - 0.025) / 0.225 ≈
        /// 0.444.
        /// </summary>
        private IList<int> BracketByDepthRatio(double aSd, double h, out double axisDistParamLnXInterpol)
        {
            // h must be non-zero for this ratio to be meaningful.
            var factorM = aSd / h;
            var result = new List<int>();
            axisDistParamLnXInterpol = 1;
            if (factorM.IsLesserOrEqual(0.025))
            {
                result.Add(0);
                result.Add(0);
                axisDistParamLnXInterpol = 1.0;
            }
            else if (factorM.IsGreaterOrEqual(0.025) && factorM.IsLesserOrEqual(0.25))
            {
                result.Add(0);
                result.Add(1);
                axisDistParamLnXInterpol = (factorM - 0.025) / 0.225;

            }
            else if (factorM.IsGreaterOrEqual(0.25) && factorM.IsLesserOrEqual(0.50))
            {
                result.Add(1);
                result.Add(2);
                axisDistParamLnXInterpol = (factorM - 0.25) / 0.25;
            }
            else if (factorM.IsGreaterOrEqual(0.50))
            {
                result.Add(2);
                result.Add(2);
                axisDistParamLnXInterpol = 1.0;
            }
            return result;
        }

        /// <summary>
        /// Maps an m of 0.1, 0.5 or 1 and an lnX of 0, 1 or 2 to one of nine FireResistanceLookup
        /// functions sharing the ResistanceDelegate signature. Any other pair gets null, which
        /// callers must not invoke.
        /// </summary>
        private ResistanceDelegate SelectResistanceFunction(double m, int lnX)
        {
            if (m.IsEqual(0.1))
            {
                switch (lnX)
                {
                    case 0:
                        return FireResistanceLookup.GetResistanceCurve3;
                    case 1:
                        return FireResistanceLookup.GetFireRatings;
                    case 2:
                        return FireResistanceLookup.GetResistanceEntries2;
                    default:
                        break;
                }

            }
            else if (m.IsEqual(0.5))
            {
                switch (lnX)
                {
                    case 0:
                        return FireResistanceLookup.GetResistanceCurve;
                    case 1:
                        return FireResistanceLookup.LookupResistancePoints;
                    case 2:
                        return FireResistanceLookup.LookupResistanceCurve;
                    default:
                        break;
                }

            }
            else if (m.IsEqual(1))
            {
                switch (lnX)
                {
                    case 0:
                        return FireResistanceLookup.GetResistanceCurve2;
                    case 1:
                        return FireResistanceLookup.GetResistanceEntries;
                    case 2:
                        return FireResistanceLookup.LookupSectionSizes;
                    default:
                        break;
                }

            }

            // Reached for an unmatched m and also for an unmatched lnX, since the default cases
            // only break out of their switch.
            return null;
        }

        /// <summary>
        /// Reads width and depth from the geometry of the section's first component. For shapes
        /// other than rectangles, the two round shapes and ovals, it returns false with both
        /// outputs left at 0.
        /// </summary>
        private bool TryGetSectionDimensions(IReinforcedSection reinforcedSection, out double slabBw, out double slabFlangeThickness)
        {
            slabBw = 0.0;
            slabFlangeThickness = 0.0;

            var shapeType = reinforcedSection.ShapeType;
            switch (shapeType)
            {
                case ReinforcedSection.ShapeType.Rectangle2D:
                    // Each as cast relies on the first component's geometry matching ShapeType; a
                    // mismatch yields null, and the property read then throws.
                    var rectangle2D = reinforcedSection.CrossSection.Components.Items[0].Geometry as Rectangle2D;

                    slabFlangeThickness = rectangle2D.Height;
                    slabBw = rectangle2D.Width;
                    return true;
                case ReinforcedSection.ShapeType.ShapeO:
                    var roundShape = reinforcedSection.CrossSection.Components.Items[0].Geometry as ShapeO;

                    // Round sections have no separate width, so the diameter fills both outputs.
                    slabFlangeThickness = slabBw = roundShape.Diameter;
                    return true;
                case ReinforcedSection.ShapeType.ShapeOHollow:
                    var roundHollowShape = reinforcedSection.CrossSection.Components.Items[0].Geometry as ShapeOHollow;

                    slabFlangeThickness = slabBw = roundHollowShape.Diameter;
                    return true;
                case ReinforcedSection.ShapeType.ShapeOval:
                    var ovalShape = reinforcedSection.CrossSection.Components.Items[0].Geometry as ShapeOval;

                    slabFlangeThickness = ovalShape.Height;
                    slabBw = ovalShape.Width;
                    return true;
                default:
                    return false;

            }
        }

        /// <summary>
        /// Records the member's TwoWaySlabType on the result before choosing a calculation. The
        /// type is therefore stored even for values that match no case and run no calculation.
        /// </summary>
        private void DispatchTwoWaySlab(FireResistanceContext analysis)
        {
            // MemberData2 must implement IConcreteMemberData, or this cast throws.
            analysis.Result.TwoWaySlabType = ((IConcreteMemberData)analysis.MemberData2).TwoWaySlabType;
            // ConcreteElements, TwoWaySlab and FlatSlabs all run CalculateFireResistance; only the
            // two slab-system types run CalculateSlabResistance.
            switch (((IConcreteMemberData)analysis.MemberData2).TwoWaySlabType)
            {
                case TwoWaySlabType.ConcreteElements:
                case TwoWaySlabType.TwoWaySlab:
                    CalculateFireResistance(analysis);
                    break;
                case TwoWaySlabType.FlatSlabs:
                    CalculateFireResistance(analysis);
                    break;
                case TwoWaySlabType.SlabSystemsFlatSlabs:
                case TwoWaySlabType.SlabSystemsHollowCore:
                    CalculateSlabResistance(analysis);
                    break;
            }
        }
    }
}
