/*
 * Computes per-segment prestress force after losses for a tendon and writes text reports on the
 * tensionless-part edges, reaching all inputs and outputs through the base class's Context. The
 * short-term pass runs friction loss, cut-force and stress lookups for each segment and stores the
 * result through ApplyLosses in that segment's Losses record. The long-term pass reads those
 * stored values back as its baseline, may redo the short-term step for a band of segments, then
 * adds stress change with relaxation. The two reporting methods format edge values into lists on
 * Context.
 */
using System;
using System.Collections.Generic;
using GALVENO.Common.Prestress;
using GALVENO.Results.Checks;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;

namespace App.Prestress
{
    /// <summary>
    /// Recalculate the prestress force of the tendon segments
    /// </summary>
    internal class PrestressLossCalculation : LongTermLossesCalculator
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="context"></param>
        internal PrestressLossCalculation(LossesCalculationBase context) : base(context)
        {
        }


        /// <summary>
        /// Processes every segment in index order and returns true in every case, so callers get no
        /// failure signal from it.
        /// </summary>
        public override bool IsShortTermRequired()
        {
            TendonGeometry tendon = Context.SectionData;
            IList<PrestressSegment> tendons = tendon.Segments;
            PrestressLossCalculator tendonService = Context.Solver;

            int tendonCount = tendons.Count;
            // One input object serves all iterations; only PrestressForce and the two cut forces
            // are rewritten per segment.
            StressCalculationInput materialAndGeometry = new StressCalculationInput();

            double eccentricityTop = Context.GetEccentricityTop();
            double eccentricityBottom = Context.GetEccentricityBottom();

            for (int i = 0; i < tendonCount; i++)
            {
                PrestressSegment tend = tendons[i];
                ShortTermLosses pred = tend.Losses;
                double tensionlessPart = 0.0;
                SwitchState locationType = SwitchState.Off;
                // Indices up to and including NegativeBendingResistance take the top eccentricity
                // and state Off, and later indices take the bottom one and state On. For example,
                // a value of 2 with five segments sends indices 0 to 2 to the top and 3 and 4 to
                // the bottom.
                if (tendon.NegativeBendingResistance >= i)
                {
                    locationType = SwitchState.Off;
                    tensionlessPart = eccentricityTop;
                }
                else
                {
                    locationType = SwitchState.On;
                    tensionlessPart = eccentricityBottom;
                }
                double forceP0;
                // Friction loss is evaluated at Distance plus Offset; the reduced force becomes
                // the input, and P0 comes back as an out value that is kept on the record.
                materialAndGeometry.PrestressForce = tendonService.ComputeFrictionLoss(
                    locationType, tendon, tensionlessPart, tend.Distance + tend.Offset, out forceP0);
                pred.PrestressForceP0 = forceP0;

                double cutForceX = 0.0;
                double cutForceY = 0.0;
                // Cut forces start at zero and are filled by reference. The third argument is zero
                // in this step.
                Context.ComputeStrains(
                    tensionlessPart, materialAndGeometry.PrestressForce, 0.0, ref cutForceX, ref cutForceY);
                materialAndGeometry.TendonCutForceX = cutForceX;
                materialAndGeometry.TendonCutForceY = cutForceY;

                // The depth is the eccentricity shifted by the stress for the filled input, so the
                // cut forces must be stored first.
                double depthTendon = tensionlessPart + Context.GetStressAt(materialAndGeometry);

                // true marks the short-term application; the long-term loop passes false.
                ApplyLosses(pred, materialAndGeometry, depthTendon, true);
            }
            return true;
        }

        /// <summary>
        /// Splits segments by PositiveBendingResistance and then builds each long-term state
        /// against the baseline stored on its record. Like the short-term pass, it always returns
        /// true.
        /// </summary>
        public override bool IsLongTermRequired()
        {
            TendonGeometry tendonData = Context.SectionData;
            IList<PrestressSegment> tendons = tendonData.Segments;
            PrestressLossCalculator tendonService = Context.Solver;

            int tendonCount = tendons.Count;
            StressCalculationInput materialAndGeometry = new StressCalculationInput();
            // initialValues holds the current segment's baseline; materialAndGeometry holds the
            // long-term state being built.
            StressCalculationInput initialValues = new StressCalculationInput();

            double effectiveArea = Context.GetEffectiveArea();
            double secondMoment = Context.GetSecondMoment();
            double initialForce = Context.GetInitialForce();
            double finalForce = Context.GetFinalForce();
            // Both amounts scale a force by the same factor, so a factor of 0.05 on 1000 gives 50.
            double initialRelaxation = initialForce * Context.Relaxation.Factor;
            double finalRelaxation = finalForce * Context.Relaxation.Factor;

            List<int> usedForTendons = new List<int>();
            // The recompute band is built only when the indices differ and Context allows it;
            // otherwise every segment keeps its stored baseline.
            if (tendonData.PositiveBendingResistance != tendonData.NegativeBendingResistance)
            {
                if (Context.CanCalculate())
                {
                    int i = tendonData.PositiveBendingResistance;
                    // The band is inclusive up to NegativeBendingResistance plus one, so values 1
                    // and 3 give segments 1 to 4. A larger start index adds nothing.
                    while (i <= tendonData.NegativeBendingResistance + 1)
                    {
                        usedForTendons.Add(i);
                        i++;
                    }
                }
            }
            
            for (int i = 0; i < tendonCount; i++)
            {
                PrestressSegment tend = tendons[i];
                ShortTermLosses pred = tend.Losses;

                // Reset clears the previous segment's values before this record's short-term
                // results are copied in.
                initialValues.Reset();
                initialValues.PrestressForce = pred.PrestressForce;
                initialValues.TendonCutForceX = pred.TendonCutForceX;
                initialValues.TendonCutForceY = pred.TendonCutForceY;
                initialValues.TendonCutMoment = pred.TendonCutMoment;
                initialValues.PretensionForce = pred.PretensionForce;
                initialValues.Strain = pred.Strain;

                double tensionlessPart = effectiveArea;
                SwitchState locationType = SwitchState.Off;
                double relaxation = initialRelaxation;
                // The strict comparison keeps the segment at PositiveBendingResistance on
                // effective area, state Off and initial relaxation.
                if (tendonData.PositiveBendingResistance < i)
                {
                    tensionlessPart = secondMoment;
                    locationType = SwitchState.On;
                    relaxation = finalRelaxation;
                }

                //For initial values
                bool isTendonForInitialCalculation = usedForTendons.Contains(i);
                double forceP0;
                // Band segments redo the short-term step. The new force and cut forces replace the
                // loaded baseline, while the cut moment, pretension and strain copied from the
                // record stay.
                if (isTendonForInitialCalculation)
                {
                    double eccentricity = 0;
                    if (locationType == SwitchState.Off)
                    {
                        eccentricity = Context.GetEccentricityTop();
                    }
                    else
                    {
                        eccentricity = Context.GetEccentricityBottom();
                    }

                    initialValues.PrestressForce =
                        tendonService.ComputeFrictionLoss(locationType, tendonData, eccentricity, tend.Distance + tend.Offset, out forceP0);
                    pred.PrestressForceP0 = forceP0;

                    double cutForceX = 0;
                    double cutForceY = 0;

                    Context.ComputeStrains(
                        eccentricity, initialValues.PrestressForce, 0, ref cutForceX, ref cutForceY);
                    initialValues.TendonCutForceX = cutForceX;
                    initialValues.TendonCutForceY = cutForceY;
                    
                    double depthTendon = eccentricity + Context.GetStressAt(initialValues);

                    // Fresh short-term results go to the record before the long-term update below.
                    ApplyLosses(pred, initialValues, depthTendon, true);
                }

                // This call overwrites PrestressForceP0 again, so the record keeps the long-term
                // value.
                materialAndGeometry.PrestressForce =
                    tendonService.ComputeFrictionLoss(locationType, tendonData, tensionlessPart, tend.Distance + tend.Offset, out forceP0);
                pred.PrestressForceP0 = forceP0;
                materialAndGeometry.StressChange =
                    tendonService.ComputeStressChange(locationType, tendonData, tensionlessPart, relaxation, tend.Distance + tend.Offset);

                double tendonCutForceX = 0;
                double tendonCutForceY = 0;
                double tendonCutMoment = 0;
                materialAndGeometry.PretensionForce = Context.GetPretensionForce();
                materialAndGeometry.Strain = Context.GetStrainValue();
                // Pretension force and strain are passed as one summed term. The cut forces and
                // moment are filled by reference from zero.
                Context.ComputeStressCoefficients(tensionlessPart, materialAndGeometry.PrestressForce, materialAndGeometry.StressChange,
                    materialAndGeometry.PretensionForce + materialAndGeometry.Strain, initialValues,
                    ref tendonCutForceX, ref tendonCutForceY, ref tendonCutMoment);
                materialAndGeometry.TendonCutForceX = tendonCutForceX;
                materialAndGeometry.TendonCutForceY = tendonCutForceY;
                materialAndGeometry.TendonCutMoment = tendonCutMoment;

                // The result is clamped at zero, so a tensionless part of 0.3 with a difference of
                // -0.5 yields 0.
                double tendonDepth = Math.Max(tensionlessPart + Context.GetStressDifference(materialAndGeometry, initialValues), 0.0);

                ApplyLosses(pred, materialAndGeometry, tendonDepth, false);
            }

            return true;
        }

        /// <summary>
        /// Computes no losses; it adds four note lines: a heading, a fixed line, and the two Before
        /// edge values.
        /// </summary>
        public override void CalculateShortTermLosses()
        {
            TendonGeometry tendonData = Context.SectionData;
            ITendonCalculationData data = Context.Tendon;
            IList<string> messages = Context.CheckNotes;
            string msg;

            bool isPrestressForce = false;
            // Only these two indication values select the alternative heading and the swapped edge
            // order.
            if (data.IndicationOfPrestress == TendonIndication.Before40 || data.IndicationOfPrestress == TendonIndication.After20andFrictionLosses)
            {
                isPrestressForce = true;
            }

            double min = tendonData.TensionlessPartBottomEdgeBefore();
            double max = tendonData.TensionlessPartUpperEdgeBefore();

            // Here the upper edge is reported first; otherwise the bottom edge is.
            if (isPrestressForce)
            {
                msg = MessageCatalog.GetMessage(857);
                messages.Add(msg);

                min = tendonData.TensionlessPartUpperEdgeBefore();
                max = tendonData.TensionlessPartBottomEdgeBefore();
            }
            else
            {
                msg = MessageCatalog.GetMessage(1031);
                messages.Add(msg);
            }

            msg = MessageCatalog.GetMessage(1205);
            messages.Add(msg);

            double minm = min;
            msg = MessageCatalog.GetMessage(1523);
            // Message 719 serves as a format string taking a label and an edge value.
            msg = string.Format(MessageCatalog.GetMessage(719), msg, minm);
            messages.Add(msg);

            minm = max;
            msg = MessageCatalog.GetMessage(1610);
            msg = string.Format(MessageCatalog.GetMessage(719), msg, minm);
            messages.Add(msg);
        }

        /// <summary>
        /// Writes to CheckMessages rather than CheckNotes and adds the After edges, so six lines in
        /// all.
        /// </summary>
        public override void CalculateLongTermLosses()
        {
            // Only an unchecked outcome is raised to Info; an outcome that is already set stays.
            if (Context.Outcome == CheckResult.NoChecked)
            {
                Context.Outcome = CheckResult.Info;
            }

            TendonGeometry tendonData = Context.SectionData;
            ITendonCalculationData data = Context.Tendon;
            IList<string> messages = Context.CheckMessages;
            string msg;

            bool isPrestressForce = false;
            if (data.IndicationOfPrestress == TendonIndication.Before40 || data.IndicationOfPrestress == TendonIndication.After20andFrictionLosses)
            {
                isPrestressForce = true;
            }

            double min = tendonData.TensionlessPartBottomEdgeBefore();
            double max = tendonData.TensionlessPartUpperEdgeBefore();
            double minAfter = tendonData.TensionlessPartBottomEdgeAfter();
            double maxAfter = tendonData.TensionlessPartUpperEdgeAfter();

            // The swap covers the After pair too.
            if (isPrestressForce)
            {
                msg = MessageCatalog.GetMessage(857);
                messages.Add(msg);

                min = tendonData.TensionlessPartUpperEdgeBefore();
                max = tendonData.TensionlessPartBottomEdgeBefore();
                minAfter = tendonData.TensionlessPartUpperEdgeAfter();
                maxAfter = tendonData.TensionlessPartBottomEdgeAfter();
            }
            else
            {
                msg = MessageCatalog.GetMessage(1031);
                messages.Add(msg);
            }

            msg = MessageCatalog.GetMessage(1205);
            messages.Add(msg);

            double minm = min;
            msg = MessageCatalog.GetMessage(1523);
            msg = string.Format(MessageCatalog.GetMessage(719), msg, minm);
            messages.Add(msg);

            // Each After line follows its matching Before line under its own label.
            minm = minAfter;
            msg = MessageCatalog.GetMessage(1685);
            msg = string.Format(MessageCatalog.GetMessage(719), msg, minm);
            messages.Add(msg);

            minm = max;
            msg = MessageCatalog.GetMessage(1610);
            msg = string.Format(MessageCatalog.GetMessage(719), msg, minm);
            messages.Add(msg);

            minm = maxAfter;
            msg = MessageCatalog.GetMessage(1792);
            msg = string.Format(MessageCatalog.GetMessage(719), msg, minm);
            messages.Add(msg);
        }
    }
}
