/*
 * Computes short-term and long-term prestress losses for each segment of a tendon, extending
 * LongTermLossesCalculator and working only through the inherited Context. The two Is...Required
 * overrides walk the segments in index order. For each one they get a friction loss from the
 * Context's solver, write it into that segment's Losses object, fill a StressCalculationInput and
 * pass the result to ApplyLosses. The long-term pass also reads back values held in each segment's
 * Losses before recomputing. The two Calculate...Losses overrides only append catalog messages to
 * the Context's note and message lists.
 */
using GALVENO.Common.Prestress;
using GALVENO.Results.Checks;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;
using System.Collections.Generic;

namespace App.Prestress
{
    /// <summary>
    /// The class declares no fields of its own; all shared state lives in Context.
    /// </summary>
    internal class PrestressTendonCheck : LongTermLossesCalculator
    {
        /// <summary>
        /// The constructor only forwards the loss data to the base class.
        /// </summary>
        internal PrestressTendonCheck(LossesCalculationBase prestressData) : base(prestressData)
        {
        }

        /// <summary>
        /// Always returns true once every segment has been processed; the flag true on the
        /// ApplyLosses call marks this as the short-term pass.
        /// </summary>
        public override bool IsShortTermRequired()
        {
            TendonGeometry tendon = this.Context.SectionData;
            IList<PrestressSegment> configurations = tendon.Segments;
            PrestressLossCalculator currentService = this.Context.Solver;
            // The loop runs count times and reads each segment by index through StaticHolder064.
            int count = SingletonHolder1152.Invoke(configurations);
            // stressInput is created once and shared by all iterations, so each pass only
            // overwrites the fields it sets.
            StressCalculationInput stressInput = new StressCalculationInput();
            // The top eccentricity is used twice: as the solver argument on the friction call and
            // as an addend to the final stress.
            double eccentricity = this.Context.GetEccentricityTop();
            for (int i = 0; i < count; i++)
            {
                PrestressSegment tendonConfiguration = StaticHolder064.Invoke(configurations, i);
                ShortTermLosses shortTermLosses = tendonConfiguration.Losses;
                double frictionLoss;
                // The position passed to the solver is the sum of the SingletonHolder1342 and
                // OffsetGetter values of the segment. The return value goes into stressInput,
                // while the out value is stored on the segment's losses on the next line.
                StaticHolder036.Invoke(stressInput, currentService.ComputeFrictionLoss(SwitchState.Off, tendon, eccentricity, SingletonHolder1342.Invoke(tendonConfiguration) + OffsetGetter.Invoke(tendonConfiguration), out frictionLoss));
                ForceSetter.Invoke(shortTermLosses, frictionLoss);
                // Anchorage slip is written into the input only for prestressed tendons.
                if (this.Context.IsPrestressed())
                {
                    SingletonHolder71.Invoke(stressInput, this.Context.GetAnchorageSlip());
                }
                StaticHolder131.Invoke(stressInput, this.Context.GetPretensionForce());
                double strainTotal = 0.0;
                double strainInitial = 0.0;
                // ComputeStrains fills both strains through ref, starting from 0.0, and they are
                // then stored back into stressInput.
                this.Context.ComputeStrains(eccentricity, StaticHolder123.Invoke(stressInput), StaticHolder050.Invoke(stressInput) + SingletonHolder009.Invoke(stressInput), ref strainTotal, ref strainInitial);
                StaticHolder126.Invoke(stressInput, strainTotal);
                SingletonHolder1292.Invoke(stressInput, strainInitial);
                // The stress handed to ApplyLosses is the eccentricity plus the value from
                // GetStressAt.
                double stress = eccentricity + this.Context.GetStressAt(stressInput);
                this.ApplyLosses(shortTermLosses, stressInput, stress, true);
            }
            return true;
        }

        /// <summary>
        /// Always returns true after the loop; it passes false to ApplyLosses to mark the long-term
        /// pass.
        /// </summary>
        public override bool IsLongTermRequired()
        {
            TendonGeometry tendon = this.Context.SectionData;
            IList<PrestressSegment> configurations = tendon.Segments;
            PrestressLossCalculator currentService = this.Context.Solver;
            int count = SingletonHolder1152.Invoke(configurations);
            StressCalculationInput finalInput = new StressCalculationInput();
            StressCalculationInput initialInput = new StressCalculationInput();
            double effectiveArea = this.Context.GetEffectiveArea();
            // relaxedForce is computed once for all segments. For example, an initial force of
            // 1000 and a SingletonHolder30 result of 0.97 give 970.
            double relaxedForce = this.Context.GetInitialForce() * SingletonHolder30.Invoke(this.Context.Relaxation);
            for (int i = 0; i < count; i++)
            {
                PrestressSegment tendonConfiguration = StaticHolder064.Invoke(configurations, i);
                ShortTermLosses shortTermLosses = tendonConfiguration.Losses;
                // initialInput is reset before seven values are copied from the segment's Losses,
                // so no values from the previous segment carry over.
                initialInput.Reset();
                StaticHolder036.Invoke(initialInput, Marker17.Invoke(shortTermLosses));
                StaticHolder126.Invoke(initialInput, Marker41.Invoke(shortTermLosses));
                SingletonHolder1292.Invoke(initialInput, SingletonHolder040.Invoke(shortTermLosses));
                SingletonHolder043.Invoke(initialInput, InstanceHolder049.Invoke(shortTermLosses));
                StaticHolder131.Invoke(initialInput, SingletonHolder67.Invoke(shortTermLosses));
                SingletonHolder54.Invoke(initialInput, Marker90.Invoke(shortTermLosses));
                SingletonHolder71.Invoke(initialInput, InstanceHolder38.Invoke(shortTermLosses));
                double frictionLoss;
                // Unlike the short-term pass, this call passes effectiveArea, and its out value
                // replaces the segment's stored friction loss.
                StaticHolder036.Invoke(finalInput, currentService.ComputeFrictionLoss(SwitchState.Off, tendon, effectiveArea, SingletonHolder1342.Invoke(tendonConfiguration) + OffsetGetter.Invoke(tendonConfiguration), out frictionLoss));
                ForceSetter.Invoke(shortTermLosses, frictionLoss);
                // Non-prestressed tendons recompute the stress change from relaxedForce and take
                // the pretension force. Prestressed tendons reuse the two values copied into
                // initialInput.
                if (!this.Context.IsPrestressed())
                {
                    SingletonHolder71.Invoke(finalInput, currentService.ComputeStressChange(SwitchState.Off, tendon, effectiveArea, relaxedForce, SingletonHolder1342.Invoke(tendonConfiguration) + OffsetGetter.Invoke(tendonConfiguration)));
                    StaticHolder131.Invoke(finalInput, this.Context.GetPretensionForce());
                }
                else
                {
                    SingletonHolder71.Invoke(finalInput, StaticHolder050.Invoke(initialInput));
                    StaticHolder131.Invoke(finalInput, SingletonHolder009.Invoke(initialInput));
                }
                double coefficientX = 0.0;
                double coefficientY = 0.0;
                double coefficientZ = 0.0;
                SingletonHolder54.Invoke(finalInput, this.Context.GetStrainValue());
                // The three coefficients start at 0.0, are filled through ref from finalInput and
                // initialInput, and are then written back into finalInput.
                this.Context.ComputeStressCoefficients(effectiveArea, StaticHolder123.Invoke(finalInput), StaticHolder050.Invoke(finalInput), SingletonHolder009.Invoke(finalInput) + InstanceHolder018.Invoke(finalInput), initialInput, ref coefficientX, ref coefficientY, ref coefficientZ);
                StaticHolder126.Invoke(finalInput, coefficientX);
                SingletonHolder1292.Invoke(finalInput, coefficientY);
                SingletonHolder043.Invoke(finalInput, coefficientZ);
                // SingletonHolder80 receives effectiveArea plus the final-to-initial stress
                // difference, with 0.0 as its second argument.
                double stress = SingletonHolder80.Call(effectiveArea + this.Context.GetStressDifference(finalInput, initialInput), 0.0);
                this.ApplyLosses(shortTermLosses, finalInput, stress, false);
            }
            return true;
        }

        public override void CalculateShortTermLosses()
        {
            ITendonCalculationData prestressInputData = this.Context.Tendon;
            List<string> addAlert = this.Context.CheckNotes;
            string alert;
            // Message 443 is chosen for both friction indications, and 514 for every other
            // indication.
            if (StaticHolder018.Invoke(prestressInputData) == TendonIndication.Friction || StaticHolder018.Invoke(prestressInputData) == TendonIndication.FrictionAndMeasurementResult)
            {
                alert = MessageCatalog.GetString(443);
            }
            else
            {
                alert = MessageCatalog.GetString(514);
            }
            // The chosen message goes to CheckNotes, while the long-term method writes to
            // CheckMessages.
            StaticHolder032.Invoke(addAlert, alert);
        }

        public override void CalculateLongTermLosses()
        {
            // The outcome is set only while still undefined, so an outcome set earlier is kept.
            if (this.Context.Outcome == CheckResult.undefined)
            {
                this.Context.Outcome = CheckResult.ok;
            }
            TendonGeometry tendon = this.Context.SectionData;
            ITendonCalculationData calculationData = this.Context.Tendon;
            IList<string> warnings = this.Context.CheckMessages;
            string info;
            if (StaticHolder018.Invoke(calculationData) == TendonIndication.Friction || StaticHolder018.Invoke(calculationData) == TendonIndication.FrictionAndMeasurementResult)
            {
                info = MessageCatalog.GetString(443);
            }
            else
            {
                info = MessageCatalog.GetString(514);
            }
            StaticHolder032.Invoke(warnings, info);

            // When this holds, message 573 and a formatted message are added, and the method
            // returns before message 740.
            if (SingletonHolder120.Invoke(tendon))
            {
                info = MessageCatalog.GetString(573);
                StaticHolder032.Invoke(warnings, info);
                double tendonStrength = InstanceHolder024.Invoke(tendon);
                info = MessageCatalog.GetString(686);
                // Message 719 is formatted with message 686 and the tendon strength as arguments.
                info = SingletonHolder34.Call(MessageCatalog.GetString(719), info, (object)tendonStrength);
                StaticHolder032.Invoke(warnings, info);
                return;
            }
            info = MessageCatalog.GetString(740);
            StaticHolder032.Invoke(warnings, info);
        }
    }
}
