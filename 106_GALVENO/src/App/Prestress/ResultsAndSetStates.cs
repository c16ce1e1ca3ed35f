/*
 * Two LongTermLossesCalculator subclasses share a LossesCalculationBase context. One computes
 * prestress losses segment by segment; the other reports why losses cannot be computed.
 * ShortTermLossStep walks every segment in Context.SectionData, asks the solver for a
 * friction-reduced force, turns it into top and bottom strains, and passes the resulting stress to
 * ApplyLosses. Its long-term pass also copies the values already held in each segment's Losses, so
 * the new stress can be measured as a difference from them. Both classes add catalogue messages to
 * the context, and the set chosen depends on whether the tendon indication is Tadpole or Rod.
 */
using System;
using System.Linq;
using GALVENO.Services.Prestress;
using GALVENO.Common.Prestress;
using GALVENO.Results.Checks;
using GALVENO.StructModel.Libraries.Prestress;

namespace App.Prestress
{
    #region Tasks - LongTermLossesCalculator
    internal class ShortTermLossStep : LongTermLossesCalculator
    {
        internal ShortTermLossStep(LossesCalculationBase context) : base(context)
        {
        }

        /// <summary>
        /// Performs the short-term calculation for every segment and then returns true. With no
        /// segments the loop does nothing and the method still returns true.
        /// </summary>
        public override bool IsShortTermRequired()
        {
            var geometry = Context.SectionData;
            var segments = geometry.Segments;
            var solver = Context.Solver;

            int count = segments.Count;
            // One input object is reused for all segments. Force and both strains are overwritten
            // on each pass, and its other fields stay at their initial values.
            var input = new StressCalculationInput();

            // The eccentricity is read once and used three ways: as the friction solver's
            // argument, in ComputeStrains, and as an offset added to the stress from GetStressAt.
            double eccentricity = Context.GetEccentricityBottom();

            for (int i = 0; i < count; i++)
            {
                var segment = segments[i];
                var losses = segment.Losses;
                double frictionForce;

                // The evaluation point is Position plus Offset, so a position of 2.0 with an
                // offset of 0.5 is evaluated at 2.5. The out value is stored as the segment's
                // friction force, while the returned value becomes the force used for the strains.
                input.Force = solver.ComputeFrictionLoss(SwitchState.On, geometry, eccentricity, segment.Position + segment.Offset, out frictionForce);
                losses.FrictionForce = frictionForce;

                // Both strains start at zero because ComputeStrains fills them by ref. The zero
                // passed before them is the third force-related argument.
                double strainTop = 0d;
                double strainBottom = 0d;

                Context.ComputeStrains(eccentricity, input.Force, 0d, ref strainTop, ref strainBottom);

                input.StrainTop = strainTop;
                input.StrainBottom = strainBottom;

                double computedStress = eccentricity + Context.GetStressAt(input);

                // The true flag sets this call apart from the long-term pass, which passes false.
                ApplyLosses(losses, input, computedStress, true);
            }

            return true;
        }

        public override bool IsLongTermRequired()
        {
            var geometry = Context.SectionData;
            var segments = geometry.Segments;
            var solver = Context.Solver;

            int count = segments.Count;
            var input = new StressCalculationInput();
            // Holds the segment's stored loss values so that GetStressDifference and
            // ComputeStressCoefficients can compare the new state against them.
            var previous = new StressCalculationInput();

            double secondMoment = Context.GetSecondMoment();
            // The final force is scaled by the relaxation coefficient. For example, a final force
            // of 1000 with a coefficient of 0.97 gives 970.
            double finalForce = Context.GetFinalForce() * Context.Relaxation.Coefficient;

            for (int i = 0; i < count; i++)
            {
                var segment = segments[i];
                var losses = segment.Losses;

                // Reset runs before each segment's values are copied in, so fields that are not
                // copied do not carry over from the previous segment.
                previous.Reset();
                previous.Force = losses.Force;
                previous.StrainTop = losses.StrainTop;
                previous.StrainBottom = losses.StrainBottom;
                previous.Curvature = losses.Curvature;
                previous.PretensionForce = losses.PretensionForce;
                previous.Strain = losses.Strain;

                double frictionForce;

                // In this pass the second moment takes the place that the eccentricity held in the
                // short-term pass.
                input.Force = solver.ComputeFrictionLoss(SwitchState.On, geometry, secondMoment, segment.Position + segment.Offset, out frictionForce);
                losses.FrictionForce = frictionForce;

                input.StressChange = solver.ComputeStressChange(SwitchState.On, geometry, secondMoment, finalForce, segment.Position + segment.Offset);

                double strainTop = 0d;
                double strainBottom = 0d;
                double curvature = 0d;

                // Pretension force and strain come from the context without a segment index, so
                // every segment receives the same values.
                input.PretensionForce = Context.GetPretensionForce();
                input.Strain = Context.GetStrainValue();

                // NormalForce, InitialStress and AdditionalStress are read from input without
                // being assigned in this method.
                Context.ComputeStressCoefficients(secondMoment,
                                                input.Force,
                                                input.NormalForce,
                                                input.InitialStress + input.AdditionalStress,
                                                previous,
                                                ref strainTop,
                                                ref strainBottom,
                                                ref curvature);

                input.StrainTop = strainTop;
                input.StrainBottom = strainBottom;
                input.Curvature = curvature;

                // Negative results are clamped to zero. If the second moment plus the difference
                // comes to -3, the stress stored is 0.
                double computedStress = Math.Max(secondMoment + Context.GetStressDifference(input, previous), 0d);

                ApplyLosses(losses, input, computedStress, false);
            }

            return true;
        }

        /// <summary>
        /// Only adds two notes, chosen by tendon indication. No values are computed here.
        /// </summary>
        public override void CalculateShortTermLosses()
        {
            var tendon = Context.Tendon;
            var notes = Context.CheckNotes;

            bool isTadpole = false;

            if (tendon.TendonIndication == TendonIndication.Tadpole || tendon.TendonIndication == TendonIndication.Rod)
            {
                isTadpole = true;
            }

            if (isTadpole)
            {
                notes.Add(MessageCatalog.Get(857));
                notes.Add(MessageCatalog.Get(1887));
                return;
            }

            notes.Add(MessageCatalog.Get(1031));
            notes.Add(MessageCatalog.Get(2219));
        }

        public override void CalculateLongTermLosses()
        {
            // Replaces the outcome only while it is still Unknown, so an outcome set earlier is
            // kept.
            if (Context.Outcome == CheckResult.Unknown)
            {
                Context.Outcome = CheckResult.NotChecked;
            }

            var geometry = Context.SectionData;
            var tendon = Context.Tendon;
            var messages = Context.CheckMessages;

            bool isTadpole = false;

            if (tendon.TendonIndication == TendonIndication.Tadpole || tendon.TendonIndication == TendonIndication.Rod)
            {
                isTadpole = true;
            }

            if (isTadpole)
            {
                messages.Add(MessageCatalog.Get(857));
                messages.Add(MessageCatalog.Get(1887));
            }
            else
            {
                messages.Add(MessageCatalog.Get(1031));
                messages.Add(MessageCatalog.Get(2219));
            }

            // Each displacement branch returns early. A section with displacement therefore gets
            // its displacement-specific message and formatted value, and never the messages that
            // come after this block.
            if (geometry.HasDisplacement)
            {
                if (isTadpole)
                {
                    messages.Add(MessageCatalog.Get(2575));
                    double displacement = geometry.Displacement;
                    // Format 719 combines a catalogue label with the numeric displacement.
                    messages.Add(string.Format(MessageCatalog.Get(719), MessageCatalog.Get(1685), displacement));
                    return;
                }

                messages.Add(MessageCatalog.Get(2725));
                double otherDisplacement = geometry.Displacement;
                messages.Add(string.Format(MessageCatalog.Get(719), MessageCatalog.Get(1792), otherDisplacement));
                return;
            }

            if (isTadpole)
            {
                messages.Add(MessageCatalog.Get(2863));
                return;
            }

            messages.Add(MessageCatalog.Get(3017));
        }

    }
    #endregion

    #region Errors - LongTermLossesCalculator

    /// <summary>
    /// Stands in when losses cannot be computed. It declines the short-term step and reports the
    /// section's values as an error in the long-term step.
    /// </summary>
    internal class NullLossStep : LongTermLossesCalculator
    {
        internal NullLossStep(LossesCalculationBase context) : base(context)
        {
        }

        public override bool IsShortTermRequired()
        {
            return false;
        }

        public override bool IsLongTermRequired()
        {
            return true;
        }

        /// <summary>
        /// IsShortTermRequired returns false in this class, and this method throws
        /// NotSupportedException when called.
        /// </summary>
        public override void CalculateShortTermLosses()
        {
            throw new NotSupportedException();
        }

        public override void CalculateLongTermLosses()
        {   
            // Sets Uncheckable only when no outcome has been determined yet.
            if (Context.Outcome == CheckResult.Unknown)
            {
                Context.Outcome = CheckResult.Uncheckable;
            }

            var geometry = Context.SectionData;
            var tendon = Context.Tendon;
            var messages = Context.CheckMessages;

            bool isTadpole = false;

            if (tendon.TendonIndication == TendonIndication.Tadpole || tendon.TendonIndication == TendonIndication.Rod)
            {
                isTadpole = true;
            }

            // Defaults to the top stress, bottom stress, elongation and displacement order. The
            // Tadpole or Rod branch swaps the two stresses and also swaps elongation with
            // displacement.
            double first = geometry.StressTop;
            double second = geometry.StressBottom;
            double third = geometry.Elongation;
            double fourth = geometry.Displacement;

            if (isTadpole)
            {
                messages.Add(MessageCatalog.Get(857));
                messages.Add(InstanceHolder098.Get());
                messages.Add(SingletonHolder14.Get());
                messages.Add(SingletonHolder37.Get());

                first = geometry.StressBottom;
                second = geometry.StressTop;
                third = geometry.Displacement;
                fourth = geometry.Elongation;

                // The error message joins three parts with catalogue entry 3159 between them. The
                // same parts are also added separately to the messages.
                Context.ErrorMessage = InstanceHolder098.Get();
                Context.ErrorMessage += MessageCatalog.Get(3159);
                Context.ErrorMessage += SingletonHolder14.Get();
                Context.ErrorMessage += MessageCatalog.Get(3159);
                Context.ErrorMessage += SingletonHolder37.Get();

                // Tadpole or Rod tendons set ErrorChecked; all other tendons set ErrorNoCheck.
                Context.ErrorInfo = TypeErrorInfo.ErrorChecked;
            }
            else
            {
                messages.Add(MessageCatalog.Get(1031));
                messages.Add(StressLabel.Get());
                messages.Add(SingletonHolder14.Get());
                messages.Add(InstanceHolder70.Get());

                Context.ErrorMessage = StressLabel.Get();
                Context.ErrorMessage += MessageCatalog.Get(3159);
                Context.ErrorMessage += SingletonHolder14.Get();
                Context.ErrorMessage += MessageCatalog.Get(3159);
                Context.ErrorMessage += InstanceHolder70.Get();

                Context.ErrorInfo = TypeErrorInfo.ErrorNoCheck;
            }

            // Adds four labelled values using format 719. The variables passed already reflect any
            // swap made in the Tadpole or Rod branch.
            messages.Add(string.Format(MessageCatalog.Get(719), MessageCatalog.Get(1523), first));
            messages.Add(string.Format(MessageCatalog.Get(719), MessageCatalog.Get(1685), third));
            messages.Add(string.Format(MessageCatalog.Get(719), MessageCatalog.Get(1610), second));
            messages.Add(string.Format(MessageCatalog.Get(719), MessageCatalog.Get(1792), fourth));
        }
    }


    #endregion
}
