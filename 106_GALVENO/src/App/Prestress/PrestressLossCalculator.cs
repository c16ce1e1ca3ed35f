/*
 * Computes friction and anchorage-slip losses for a post-tensioned tendon made of line and arc
 * segments, using two coefficients and two enable flags copied once in the constructor. Friction
 * loss uses the exponential form force·(1 − exp(−μ(θ + k·length))), with the cumulative angle and
 * length taken by GetSumsAtPosition from the end that SwitchState selects (Off from the first
 * segment, On mirrored from the far end). SolveAnchorageSlip walks segments from the chosen
 * anchorage, accumulating integrals of exp(∓μ·exponent) until they reach the slip loss, then
 * bisects inside that segment. ComputeIntegrals repeats the same accumulation over the whole
 * tendon for ComputeStressChange, and TryComputeSlipLimit calls ComputeFrictionLoss from both ends
 * to find where the two reduced force profiles cross.
 */
using System;
using System.Linq;
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.Services.Prestress;

namespace App.Prestress
{
    /// <summary>
    /// Help class for losses calculation depending on Kloss / Jacking force.
    /// Calculation is designed for prestress losses calculation process, it works with transformed value. 
    /// It may be wrong for some other purposes.
    /// 
    /// Calculation is rather simply, but the main problem was to solve parameterization to represent equivalent force. In this method this
    /// function is expressed as integral. 
    /// </summary>
    internal class PrestressLossCalculator
    {
        //equivalent parameters
        private readonly double frictionCoefficient;
        /// <summary>
        /// Wobble coefficient k; it multiplies a length in every exponent μ(θ + k·length) built
        /// here, and zero wobble takes separate branches wherever it would otherwise be a divisor.
        /// </summary>
        private readonly double wobbleCoefficient;

        /// <summary>
        /// When false, ComputeFrictionLoss returns zero and TryComputeSlipLimit splits the tendon
        /// by force ratio instead of by friction.
        /// </summary>
        private readonly bool frictionLossesEnabled;
        /// <summary>
        /// When false, SolveAnchorageSlip reports a solved zero length and ComputeStressChange
        /// returns zero.
        /// </summary>
        private readonly bool slipLossesEnabled;

        /// <summary>
        /// Flags and coefficients are plain values copied once, so later changes to the setup or
        /// tendon data are not seen by this instance.
        /// </summary>
        public PrestressLossCalculator(ITendonCalculationData tendonData, ILossesCalculationSetup setup)
        {
            frictionLossesEnabled = setup.CalculateFrictionLosses;
            slipLossesEnabled = setup.CalculateAnchorageSlip;
            frictionCoefficient = tendonData.FrictionCoefficient;
            wobbleCoefficient = tendonData.WobbleCoefficient;
        }

        /// <summary>
        /// Finds the length of the tendon affected by the anchorage slip, going over the segments from the given side.
        /// The value is built by parts (segments). The simple iteration over segments is needed.
        /// </summary>
        public double SolveAnchorageSlip(SwitchState side, TendonGeometry tendon, double slipLoss, out double angleSum, out bool solved)
        {
            // Defaults for the early exits; an empty tendon returns 0 with solved still false,
            // skipping the full-length fallback at the end.
            var slipLength = 0d;
            solved = false;
            angleSum = 0d;

            if (tendon.Segments.Count == 0)
            {
                return slipLength;
            }

            // A slip loss within 1e-8 of zero, or slip losses switched off, counts as solved with
            // no affected length.
            if (slipLoss.IsZero(1e-8) || !slipLossesEnabled)
            {
                solved = true;
                return slipLength;
            }

            // Without positive friction the search is skipped, solved stays false, and the
            // fallback reports the whole tendon length and total angle.
            if (frictionCoefficient.IsGreater(0d, 1e-6))
            {
                int segmentCount = tendon.Segments.Count;

                int step = 1;
                int finish = segmentCount;
                int start = 0;

                bool reverse = false;

                //first point
                var reference = tendon.Segments[0].StartPoint.X;

                // Side On walks from the last segment down to index 0 and measures X distances
                // from the last segment's end point; side Off walks forward from the first
                // segment's start point.
                if (side == SwitchState.On)
                {
                    start = finish - 1;
                    finish = -1;
                    step = -1;
                    reverse = true;

                    //last point
                    reference = tendon.Segments[segmentCount - 1].EndPoint.X;
                }

                // exponent is the running θ + k·x from the anchorage to the current segment end;
                // the Negative sums hold minus the integral of exp(−μ·exponent) along the tendon
                // and the Positive sums the integral of exp(+μ·exponent), split by line and curve,
                // each paired with its value before the current segment.
                var exponent = 0d;
                var previousExponent = 0d;
                var lineNegative = 0d;
                var previousLineNegative = 0d;
                var linePositive = 0d;
                var previousLinePositive = 0d;
                var curveNegative = 0d;
                var previousCurveNegative = 0d;
                var curvePositive = 0d;
                var previousCurvePositive = 0d;
                var angle = 0d;
                var previousAngle = 0d;
                // After each segment the code compares ∫exp(−μe)ds − r·∫exp(μe)ds with slipLoss,
                // where r = exp(−2μ(θ + k·x)) at the segment's far end; the first segment where
                // this reaches slipLoss holds the slip end and is searched by bisection.
                for (var segId = start; segId != finish; segId += step)
                {
                    var segment = tendon.Segments[segId];

                    if (segment.SegmentType == SegmentType.Line)
                    {
                        //line
                        var projectedLength = Math.Abs(segment.EndPoint.X - segment.StartPoint.X);
                        // projectedLength is the X extent; ratio converts it to tendon length,
                        // since ds = dx / ratio along a straight line.
                        var segmentLength = segment.Length;

                        //check empty line
                        if (segmentLength.IsZero(1e-6))
                        {
                            // Zero-length lines add nothing to any sum.
                            continue;
                        }

                        var ratio = projectedLength / segmentLength;

                        previousExponent = exponent;
                        // Along a line the angle does not change, so only the wobble term grows
                        // the exponent.
                        exponent += wobbleCoefficient * projectedLength;

                        // With zero wobble the exponent is constant over the line, so the integral
                        // is the line length times the exponential, and projectedLength / ratio
                        // equals the segment length; this branch then moves straight to the next
                        // segment.
                        if (wobbleCoefficient.IsZero(1e-8))
                        {
                            // A vertical line (zero projected length) contributes nothing here.
                            if (ratio.IsZero(1e-8))
                            {
                                continue;
                            }

                            lineNegative -= projectedLength * Math.Exp(-frictionCoefficient * exponent) / ratio;
                            linePositive += projectedLength * Math.Exp(frictionCoefficient * exponent) / ratio;
                            continue;
                        }

                        // factor is tendon length per unit exponent, 1/(k·ratio); a vertical line
                        // (ratio 0) gets factor 0, so its closed-form terms vanish.
                        var factor = 1d / wobbleCoefficient;

                        if (ratio.IsZero(1e-8))
                        {
                            factor = 0d;
                        }
                        else
                        {
                            factor = factor / ratio;
                        }

                        // distance is the X distance from the reference point to this segment's
                        // far end in traversal order; it is also the result if the bisection below
                        // finds no bracket or hits its iteration cap.
                        var distance = Math.Abs(segment.EndPoint.X - reference);
                        if (reverse)
                        {
                            // reverse direction
                            distance = Math.Abs(reference - segment.StartPoint.X);
                        }
                        // coefficient·(exp(−μe) − exp(−μe_prev)) is minus the integral of exp(−μe)
                        // over the line, because ∫exp(−μk·x)dx from a to b equals (exp(−μk·a) −
                        // exp(−μk·b))/(μk).
                        var coefficient = factor / frictionCoefficient;
                        previousLineNegative = lineNegative;
                        lineNegative += coefficient * (Math.Exp(-frictionCoefficient * exponent) - Math.Exp(-frictionCoefficient * previousExponent));
                        previousLinePositive = linePositive;
                        linePositive += coefficient * (Math.Exp(frictionCoefficient * exponent) - Math.Exp(frictionCoefficient * previousExponent));

                        // reflection turns exp(+μe(s)) into exp(−μ(2e(x) − e(s))), the friction
                        // profile mirrored about point x.
                        var reflection =
                            Math.Exp(-2 * frictionCoefficient * (angle + wobbleCoefficient * distance));

                        // The slip end lies within this line once the mirrored-area value at its
                        // far end reaches slipLoss.
                        if (-(lineNegative + linePositive * reflection + curveNegative + curvePositive * reflection) >= slipLoss)
                        {
                            // Bases leave out this line's own contribution but include all earlier
                            // curves, so the bisection adds only the part of this line up to the
                            // trial point.
                            var baseNegative = previousLineNegative + curveNegative;
                            var basePositive = previousLinePositive + curvePositive;

                            // The search runs in X distance from the reference point, from this
                            // segment's near end to its far end in traversal order.
                            var segmentStart = Math.Abs(segment.StartPoint.X - reference);
                            var segmentEnd = Math.Abs(segment.EndPoint.X - reference);
                            if (reverse)
                            {
                                // reverse direction
                                segmentStart = Math.Abs(reference - segment.EndPoint.X);
                                segmentEnd = Math.Abs(reference - segment.StartPoint.X);
                            }

                            var lowerValue = 0d;
                            var upperValue = 0d;

                            var iteration = 0;

                            var low = segmentStart;
                            var high = segmentEnd;
                            var current = low;

                            // Each pass evaluates g = (mirrored-area value) − slipLoss at the
                            // trial point current and at high; a sign change means the root lies
                            // in [current, high], otherwise in [low, current].
                            while (true)
                            {
                                ++iteration;
                                // Exponent and integrals are taken only up to the trial point,
                                // starting from the exponent at the segment's near end.
                                var exponentAt = previousExponent + wobbleCoefficient * (current - segmentStart);
                                var negativeTerm = coefficient * (Math.Exp(-frictionCoefficient * exponentAt) - Math.Exp(-frictionCoefficient * previousExponent));
                                var positiveTerm = coefficient * (Math.Exp(frictionCoefficient * exponentAt) - Math.Exp(frictionCoefficient * previousExponent));

                                reflection = Math.Exp(-2 * frictionCoefficient * (angle + wobbleCoefficient * current));
                                lowerValue = baseNegative + negativeTerm + reflection * (basePositive + positiveTerm);
                                lowerValue = -slipLoss - lowerValue;

                                exponentAt = previousExponent + wobbleCoefficient * (high - segmentStart);
                                negativeTerm = coefficient * (Math.Exp(-frictionCoefficient * exponentAt) - Math.Exp(-frictionCoefficient * previousExponent));
                                positiveTerm = coefficient * (Math.Exp(frictionCoefficient * exponentAt) - Math.Exp(frictionCoefficient * previousExponent));

                                reflection = Math.Exp(-2 * frictionCoefficient * (angle + wobbleCoefficient * high));
                                upperValue = baseNegative + negativeTerm + reflection * (basePositive + positiveTerm);
                                upperValue = -slipLoss - upperValue;

                                // try to solve zero function (first point)
                                if (iteration == 1 && lowerValue * upperValue > 0d)
                                {
                                    break;
                                }

                                // Keep the half in which g changes sign.
                                if (lowerValue * upperValue < 0d)
                                {
                                    low = current;
                                }
                                else if (lowerValue * upperValue == 0d) // solution
                                {
                                    distance = current;
                                    break;
                                }
                                else
                                {
                                    high = current;
                                }

                                // test precision - half error
                                if (Math.Abs(low - high).IsLesser(0.0001, 1e-5))
                                {
                                    // Converged once the bracket is narrower than 0.0001 in X
                                    // units; the midpoint is the result.
                                    distance = (low + high) / 2;
                                    break;
                                }

                                // Iteration cap; on reaching it distance keeps its last assigned
                                // value.
                                if (iteration >= 10000)
                                {
                                    break;
                                }

                                //recalculate - use bisection approximate solution
                                current = (low + high) / 2;
                            }

                            // The angle is constant along a line, so the cumulative angle so far
                            // is the angle at the slip end.
                            slipLength = distance;
                            angleSum = angle;
                            solved = true;
                            break;
                        }

                        continue;
                    }

                    // For an arc the exponent grows by its angle plus k times its X extent, and
                    // that growth is treated as linear along the arc length R·angle.
                    var radius = 1d / segment.Curvature;
                    var arcProjectedLength = Math.Abs(segment.EndPoint.X - segment.StartPoint.X);
                    double arcExponent = segment.Angle + wobbleCoefficient * arcProjectedLength;
                    // Arcs whose exponent increment is within 1e-12 of zero are skipped entirely,
                    // adding neither angle nor integrals.
                    if (!arcExponent.IsZero(1e-12))
                    {
                        // factor is arc length per unit exponent, R·Δθ/Δe, so the integral over
                        // the arc becomes factor/μ times a difference of exponentials; e.g. R =
                        // 20, angle 0.1, k = 0.01, X extent 2 give Δe = 0.12 and factor ≈ 16.67.
                        var factor = radius * segment.Angle / arcExponent;
                        previousExponent = exponent;
                        exponent += arcExponent;
                        previousAngle = angle;
                        angle += segment.Angle;

                        var distance = Math.Abs(segment.EndPoint.X - reference);
                        if (reverse)
                        {
                            distance = Math.Abs(reference - segment.StartPoint.X);
                        }

                        // Repeats the outer positive-friction test with a smaller tolerance and
                        // guards the division by μ.
                        if (!frictionCoefficient.IsZero(1e-9))
                        {
                            var coefficient = factor / frictionCoefficient;

                            previousCurveNegative = curveNegative;
                            curveNegative = curveNegative + coefficient * (Math.Exp(-frictionCoefficient * exponent) - Math.Exp(-frictionCoefficient * previousExponent));
                            previousCurvePositive = curvePositive;
                            curvePositive = curvePositive + coefficient * (Math.Exp(frictionCoefficient * exponent) - Math.Exp(frictionCoefficient * previousExponent));

                            var reflection = Math.Exp(-2 * frictionCoefficient * (angle + wobbleCoefficient * distance));
                            // Same mirrored-area test as for lines, now at the arc's far end.
                            if (-(lineNegative + linePositive * reflection + curveNegative + curvePositive * reflection) >= slipLoss)
                            {
                                // Here the line sums are complete; only this arc's share is
                                // recomputed inside the bisection.
                                var baseNegative = lineNegative + previousCurveNegative;
                                var basePositive = linePositive + previousCurvePositive;
                                var solution = 0d;

                                var segmentStart = Math.Abs(segment.StartPoint.X - reference);
                                if (reverse)
                                {
                                    segmentStart = Math.Abs(reference - segment.EndPoint.X);
                                }

                                var lowerValue = 0d;
                                var upperValue = 0d;
                                var iteration = 0;

                                // For arcs the bisection runs on the cumulative angle, from the
                                // value before the arc to the value after it.
                                var low = previousAngle;
                                var high = angle;
                                var current = low;

                                // projectionRatio converts arc length to X extent so the wobble
                                // term and position match the outer loop's X-based distances; a
                                // zero-length arc keeps ratio 1.
                                var projectionRatio = 1d;
                                if (!segment.Length.IsZero(1e-9))
                                {
                                    projectionRatio = arcProjectedLength / segment.Length;
                                }

                                while (true)
                                {
                                    ++iteration;
                                    // offset is the X distance from the arc's near end at trial
                                    // angle current; exponentAt adds the angle turned so far plus
                                    // k times that offset.
                                    var offset = radius * (current - previousAngle) * projectionRatio;
                                    var position = segmentStart + offset;
                                    var exponentAt = previousExponent + current - previousAngle + wobbleCoefficient * offset;
                                    reflection = Math.Exp(-2 * frictionCoefficient * (current + wobbleCoefficient * position));
                                    var negativeTerm = coefficient * (Math.Exp(-frictionCoefficient * exponentAt) - Math.Exp(-frictionCoefficient * previousExponent));
                                    var positiveTerm = coefficient * (Math.Exp(frictionCoefficient * exponentAt) - Math.Exp(frictionCoefficient * previousExponent));
                                    lowerValue = baseNegative + negativeTerm + reflection * (basePositive + positiveTerm);
                                    lowerValue = -slipLoss - lowerValue;

                                    offset = radius * (high - previousAngle) * projectionRatio;
                                    position = segmentStart + offset;
                                    exponentAt = previousExponent + high - previousAngle + wobbleCoefficient * offset;
                                    reflection = Math.Exp(-2 * frictionCoefficient * (high + wobbleCoefficient * position));
                                    negativeTerm = coefficient * (Math.Exp(-frictionCoefficient * exponentAt) - Math.Exp(-frictionCoefficient * previousExponent));
                                    positiveTerm = coefficient * (Math.Exp(frictionCoefficient * exponentAt) - Math.Exp(frictionCoefficient * previousExponent));
                                    upperValue = baseNegative + negativeTerm + reflection * (basePositive + positiveTerm);
                                    upperValue = -slipLoss - upperValue;

                                    // try to solve zero function (first point)
                                    if (iteration == 1 && lowerValue * upperValue > 0d)
                                    {
                                        break;
                                    }

                                    if (lowerValue * upperValue < 0d)
                                    {
                                        low = current;
                                    }
                                    else if (lowerValue * upperValue == 0d) // solution
                                    {
                                        solution = current;
                                        break;
                                    }
                                    else
                                    {
                                        high = current;
                                    }

                                    // test precision - half error
                                    if (Math.Abs(low - high).IsLesser(0.0001, 1e-5))
                                    {
                                        solution = (low + high) / 2;
                                        break;
                                    }

                                    if (iteration >= 10000)
                                    {
                                        break;
                                    }

                                    //recalculate - use bisection approximate solution
                                    current = (low + high) / 2;
                                }

                                // Unlike the line case, this result is a length along the tendon:
                                // the segment's offset (or, in reverse, the tendon length minus
                                // its combined offset) plus the arc length R·(solution −
                                // previousAngle) to the slip end.
                                if (reverse)
                                {
                                    distance = tendon.Length - segment.GetCombinedOffset() + radius * (solution - previousAngle);
                                }
                                else
                                {
                                    distance = segment.Offset + radius * (solution - previousAngle);
                                }
                                slipLength = distance;
                                // angleSum is the cumulative angle at the slip end, not at the
                                // segment's end.
                                angleSum = solution;
                                solved = true;
                                break;
                            }
                        }
                    }
                }
            }

            // If no segment reached slipLoss, or friction was not positive, the slip affects the
            // whole tendon.
            if (!solved)
            {
                slipLength = tendon.Length;
                angleSum = tendon.TotalAngle;
            }
            return slipLength;
        }

        /// <summary>
        /// Calculates stress loss at distance from post-tensioning at constatnt strain (ke * epsilon)
        /// </summary>
        public double ComputeFrictionLoss(SwitchState side, TendonGeometry tendon, double force, double position, out double angleSum)
        {
            // Disabled friction gives no loss and a zero angle sum.
            if (!frictionLossesEnabled)
            {
                // no equivalent parameters given
                angleSum = 0d;
                return 0d;
            }

            double loss = 0d;

            // Kdet = 1 - exp(-r.(x + s.ke.epsilon))

            double length;
            // length and angleSum become the cumulative tendon length and deviation angle from the
            // chosen end to position.
            GetSumsAtPosition(side, tendon, position, out length, out angleSum);

            // Negative for a loss. Example: force 1000, μ = 0.2, angle 0.5, k = 0.01, length 10
            // give exponent 0.2·(0.5 + 0.1) = 0.12, exp(−0.12) ≈ 0.8869 and a loss of about
            // −113.1.
            return loss + -force * (1 - Math.Exp(-frictionCoefficient * (angleSum + wobbleCoefficient * length)));
        }

        /// <summary>
        /// Calculates the change of the force caused by the anchorage slip at the given position.
        /// </summary>
        public double ComputeStressChange(SwitchState side, TendonGeometry tendon, double force, double deltaForce, double position)
        {
            var change = 0d;

            if (!slipLossesEnabled)
            {
                // no parameters given
                return change;
            }

            // The start-end limits are used by default and the far-end ones for side On; lengthSum
            // and angleSum come from the tendon's stored start or end sums.
            bool singular = tendon.IsSingularAtStart;
            var lengthSum = tendon.StartLengthSum;
            var angleSum = tendon.StartAngleSum;

            var length = position;

            if (side == SwitchState.On)
            {
                singular = tendon.IsSingularAtEnd;
                lengthSum = tendon.EndLengthSum;

                length = tendon.Length - position;
                angleSum = tendon.EndAngleSum;
            }

            double angle;

            // Supplies the cumulative length and angle from the chosen end to position, which the
            // exponents below use.
            GetSumsAtPosition(side, tendon, position, out length, out angle);

            // Singular case: change = −force·(exp(−μe) − exp(μe − 2μe_sum)), with e = θ + k·length
            // and e_sum from the stored sums, the gap between the friction curve and its mirror
            // about that point; it is zero there and beyond lengthSum. Example: at e = 0 with
            // μ·e_sum = 0.1 and force 1000, change = −1000·(1 − exp(−0.2)) ≈ −181.3.
            if (singular)
            {
                // expressions for singular curvature

                if (deltaForce.IsZero(1e-8) || length.IsGreater(lengthSum, 1e-6))
                {
                    // no derivation
                    change = 0d;
                }
                else
                {
                    // derivation of Kloss
                    change =
                        -force *
                        Math.Exp(frictionCoefficient * (angle + wobbleCoefficient * length)) *
                        (Math.Exp(-2 * (frictionCoefficient * (angle + wobbleCoefficient * length))) -
                         Math.Exp(-2 * (frictionCoefficient * (angleSum + wobbleCoefficient * lengthSum))));

                    // Only reductions are returned; a positive change is clamped to 0.
                    if (Math.Sign(change) > 0)
                    {
                        change = 0d;
                    }
                }
            }
            else if (frictionCoefficient.IsGreater(0d, 1e-6))
            {
                double lineNegative, linePositive, curveNegative, curvePositive;

                ComputeIntegrals(tendon, out lineNegative, out linePositive, out curveNegative, out curvePositive);

                // factor makes the change integrate to −deltaForce over the whole tendon: the
                // Negative sums hold −∫exp(−μe)ds, so ∫change ds = force·N + factor·P =
                // −deltaForce.
                var factor = (-deltaForce - force * (lineNegative + curveNegative)) / (linePositive + curvePositive);

                change = -force * Math.Exp(-frictionCoefficient * (angle + wobbleCoefficient * length)) + factor * Math.Exp(frictionCoefficient * (angle + wobbleCoefficient * length));
            }
            else if (tendon.Length.IsZero(1e-6))
            {//integration may be used but 0 denominator
                // Without friction and with no length, the whole change is returned unscaled.
                change = -deltaForce;
            }
            else
            {
                // Without friction the change is uniform along the tendon; −deltaForce / Length
                // also integrates to −deltaForce.
                change = -deltaForce / tendon.Length;
            }
            return change;
        }

        /// <summary>
        /// Returns true if the point where the losses from both ends of the tendon meet was found
        /// </summary>
        public bool TryComputeSlipLimit(TendonGeometry tendon, double startForce, double endForce, out double position, out double remainingLength)
        {
            var found = false;
            position = 0d;
            remainingLength = 0d;

            var segmentCount = tendon.Segments.Count;

            double startLoss, endLoss;

            // Without friction the point divides the length in proportion startForce / (startForce
            // + endForce); e.g. length 30 with forces 600 and 400 gives position 18 and remaining
            // 12. A zero end force puts the point at the far end.
            if (!frictionLossesEnabled)
            {
                if (endForce.IsZero(1e-9))
                {
                    position = tendon.Length;
                }
                else
                {
                    var ratio = startForce / (startForce + endForce);

                    position = tendon.Length * ratio;
                }

                remainingLength = tendon.Length - position;
                return true;
            }

            // test range of tendon
            for (int i = 0; i < segmentCount; i++)
            {
                PrestressSegment segment = tendon.Segments[i];

                double angle;
                startLoss = ComputeFrictionLoss(SwitchState.Off, tendon, startForce, segment.Offset + segment.Length, out angle);
                endLoss = ComputeFrictionLoss(SwitchState.On, tendon, endForce, segment.Offset + segment.Length, out angle);

                // If the far-end force after friction already exceeds the unreduced start force at
                // the first segment end, no meeting point is reported.
                if (i == 0 && startForce < endForce + endLoss)
                {
                    return found;
                }

                // The start-side force has fallen below the end-side force by this segment's end,
                // so the profiles cross inside it; position comes in closed form from Ps·exp(−μ(θs
                // + k·x)) = Pe·exp(−μ(θe + k(L − x))).
                if (startForce + startLoss < endForce + endLoss)
                {
                    position = segment.Offset;
                    remainingLength = tendon.Length - position;

                    var logRatio = Math.Log(startForce) - Math.Log(endForce);
                    if (segment.SegmentType == SegmentType.Line)
                    {
                        // On a line both angles are constant, θs = AngleOffset and θe = TotalAngle
                        // − AngleOffset, so taking logs gives x = ((ln Ps − ln Pe − μ(θs −
                        // θe))/(μk) + L)/2.
                        position = ((logRatio - frictionCoefficient * (segment.AngleOffset - (tendon.TotalAngle - segment.AngleOffset))) / (frictionCoefficient * wobbleCoefficient) + tendon.Length) / 2;
                    }
                    else
                    {
                        // On an arc the angles change with the fraction t along it, θs =
                        // AngleOffset + t·Angle and θe = TotalAngle − AngleOffset − t·Angle, with
                        // x = Offset + t·Length, so the equality is linear in t and rat is that t.
                        var angleDifference = segment.AngleOffset - (tendon.TotalAngle - segment.AngleOffset);
                        var rat = (logRatio - frictionCoefficient * wobbleCoefficient * (2 * segment.Offset - tendon.Length) - frictionCoefficient * angleDifference) / (2 * (frictionCoefficient * wobbleCoefficient) * segment.Length + 2 * frictionCoefficient * segment.Angle);
                        position = segment.Offset + rat * segment.Length;
                    }

                    remainingLength = tendon.Length - position;
                    // Only a positive position is accepted; otherwise the search moves on to later
                    // segments.
                    if (position > 0d)
                    {
                        found = true;
                        break;
                    }
                }

                // At the last segment, an unreduced start force equal to the far-end force after
                // friction (within 0.001) puts the meeting point at that segment's end.
                if (i == segmentCount - 1)
                {
                    if (startForce.IsEqual(endForce + endLoss, 0.001))// on the end
                    {
                        found = true;
                        position = segment.GetCombinedOffset();// x at end
                        remainingLength = tendon.Length - position;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns the cumulative tendon length and deviation angle from the chosen end to
        /// position, which is measured from the tendon start; segments are scanned in order until
        /// the first whose end reaches position, and a position past every segment leaves both sums
        /// at 0.
        /// </summary>
        private static void GetSumsAtPosition(SwitchState side, TendonGeometry tendon, double position, out double lengthSum, out double angleSum)
        {
            lengthSum = 0d;
            angleSum = 0d;

            var segmentCount = tendon.Segments.Count;

            for (int i = 0; i < segmentCount; i++)
            {
                PrestressSegment segment = tendon.Segments[i];

                // Sums at this segment's end, measured from the start; for side On they are
                // mirrored to be measured from the far end.
                var segmentEnd = segment.Offset + segment.Length;
                var length = segmentEnd;
                var angle = segment.AngleOffset + segment.Angle;

                if (side == SwitchState.On)
                {
                    length = tendon.Length - length;
                    angle = tendon.TotalAngle - angle;
                }

                // Position falls on this segment's end within 1e-7.
                if (segmentEnd.IsEqual(position, 1e-7))
                {
                    lengthSum = length;
                    angleSum = angle;
                    return;
                }

                if (!segmentEnd.IsLesser(position, 1e-7))
                {
                    // A zero-length segment cannot be interpolated, so its end sums are used.
                    if (segment.Length.IsZero(1e-6))
                    {
                        lengthSum = length;
                        angleSum = angle;
                        return;
                    }

                    double lengthIncrement, angleIncrement;
                    // ratio is the fraction of the segment before position; GetIncrements supplies
                    // the length and angle covered up to it.
                    var ratio = (position - segment.Offset) / segment.Length;
                    segment.GetIncrements(ratio, out lengthIncrement, out angleIncrement);
                    // From the start, the sums at the segment end are reduced by the part after
                    // position; from the far end they are increased by it. Example: Offset 10,
                    // Length 5, AngleOffset 0.2, Angle 0.1 and increments 2 and 0.04 at position
                    // 12 give, for side Off, 15 − 3 = 12 and 0.3 − 0.06 = 0.24.
                    if (side == SwitchState.Off)
                    {
                        lengthIncrement = lengthIncrement - segment.Length;
                        angleIncrement = angleIncrement - segment.Angle;
                    }
                    else
                    {
                        lengthIncrement = segment.Length - lengthIncrement;
                        angleIncrement = segment.Angle - angleIncrement;
                    }
                    lengthSum = length + lengthIncrement;
                    angleSum = angle + angleIncrement;

                    return;
                }
            }
        }

        /// <summary>
        /// Integrals of the equivalent friction over the straight and the curved segments of the tendon.
        /// </summary>
        private void ComputeIntegrals(TendonGeometry tendon, out double lineNegative, out double linePositive, out double curveNegative, out double curvePositive)
        {
            // Same accumulation as in SolveAnchorageSlip, but always from the first segment over
            // the whole tendon and with no slip check: the Negative outputs hold −∫exp(−μe)ds and
            // the Positive outputs ∫exp(+μe)ds.
            lineNegative = 0d;
            linePositive = 0d;
            curveNegative = 0d;
            curvePositive = 0d;

            var exponent = 0d;
            var previousExponent = 0d;

            var segmentCount = tendon.Segments.Count;

            for (int i = 0; i < segmentCount; i++)
            {
                var segment = tendon.Segments[i];

                if (segment.SegmentType == SegmentType.Line)
                {
                    var projectedLength = Math.Abs(segment.EndPoint.X - segment.StartPoint.X);
                    // Lines with no X extent are skipped; ratio falls back to 1 when the length is
                    // zero.
                    if (!projectedLength.IsZero(1e-6))
                    {
                        var ratio = 1d;
                        if (!segment.Length.IsZero(1e-9))
                        {
                            ratio = projectedLength / segment.Length;
                        }

                        previousExponent = exponent;
                        exponent += wobbleCoefficient * projectedLength;

                        // With zero wobble the exponent is constant, so the integral is the line
                        // length times the exponential.
                        if (wobbleCoefficient.IsZero(1e-8))
                        {
                            lineNegative = lineNegative - projectedLength * Math.Exp(-frictionCoefficient * exponent) / ratio;
                            linePositive = linePositive + projectedLength * Math.Exp(frictionCoefficient * exponent) / ratio;
                        }
                        else
                        {
                            // 1/(k·ratio·μ), the same coefficient SolveAnchorageSlip uses for
                            // lines.
                            var coefficient = 1d / wobbleCoefficient / ratio / frictionCoefficient;
                            lineNegative = lineNegative + coefficient * (Math.Exp(-frictionCoefficient * exponent) - Math.Exp(-frictionCoefficient * previousExponent));
                            linePositive = linePositive + coefficient * (Math.Exp(frictionCoefficient * exponent) - Math.Exp(frictionCoefficient * previousExponent));
                        }
                    }
                }
                else
                {
                    var projectedLength = Math.Abs(segment.EndPoint.X - segment.StartPoint.X);
                    //equivalent loss
                    var segmentExponent = segment.Angle + wobbleCoefficient * projectedLength;
                    // Arc length per unit exponent, R·Δθ/Δe, as in SolveAnchorageSlip.
                    var factor = 1d / segment.Curvature * segment.Angle / segmentExponent;
                    previousExponent = exponent;
                    exponent += segmentExponent;
                    var coefficient = factor / frictionCoefficient;
                    curveNegative = curveNegative + coefficient * (Math.Exp(-frictionCoefficient * exponent) - Math.Exp(-frictionCoefficient * previousExponent));
                    curvePositive = curvePositive + coefficient * (Math.Exp(frictionCoefficient * exponent) - Math.Exp(frictionCoefficient * previousExponent));
                }
            }
        }
    }
}
