/*
 * Supplies the pretensioned variant of the losses calculation by overriding LossesCalculationBase
 * hooks. Unlike PosttensionedTendon, it reports that it can calculate and fills in strains, point
 * stress and eccentricities. TryApplyResult validates the tendon values and records the first
 * failing check as an error on the result. The strain and coefficient methods chain calls on
 * Relaxation: each feeds a position through SingletonHolder041 and StaticHolder030 and returns
 * results through ref parameters. Area and second-moment values come from the tendon by
 * indication, with the first or last segment's losses added when that tendon value is zero.
 */
using System.Linq;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;

namespace App.Prestress {
    internal class PretensionedTendon : LossesCalculationBase {
        public PretensionedTendon(ITendonCalculationData data, IPretensionedCalculationData pretensionedData, ILossesCalculationSetup setup) : base(data, pretensionedData, setup) {
        }

        /// <summary>
        /// The order is HasValidInputs, then the StaticHolder071 and SingletonHolder79 values for
        /// every indication, then the bottom and top checks chosen by indication. The first failure
        /// records its TypeErrorInfo on the ErrorTargetResolver target and returns false.
        /// </summary>
        public override bool TryApplyResult(ITendonResult result) {
            bool notPrestressed = StaticHolder018.Invoke(Tendon) != TendonIndication.Prestressed;
            bool hasIndication = StaticHolder018.Invoke(Tendon) != 0;
            if (!HasValidInputs()) {
                return false;
            }
            if (Marker14.IsEqual(StaticHolder071.Invoke(Tendon), 0.0, 0.001)) {
                InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroPrestressingStress);
                return false;
            }
            if (Marker14.IsEqual(SingletonHolder79.Invoke(Tendon), 0.0, 0.001)) {
                InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroTendonArea);
                return false;
            }
            if (notPrestressed) {
                // The bottom and top values use a tighter 1E-06 tolerance than the 0.001 of the
                // earlier checks.
                if (Marker14.IsEqual(SingletonHolder81.Invoke(Tendon), 0.0, 1E-06)) {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroAreaBottom);
                    return false;
                }
            }
            if (hasIndication) {
                if (Marker14.IsEqual(SingletonHolder69.Invoke(Tendon), 0.0, 1E-06)) {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroAreaTop);
                    return false;
                }
            }
            return true;
        }

        public override bool CanCalculate() {
            return true;
        }

        /// <summary>
        /// The position sums initXCoord, the StaticHolder123 and InstanceHolder15 terms of
        /// stressing, anchorageLossXValue and stiffnessAnchorageSlope. SingletonHolder041 then
        /// adjusts it with Marker70 of stressing before StaticHolder030 gives the loss.
        /// </summary>
        public override void ComputeStressCoefficients(double initXCoord, double fixedEndLossX, double anchorageLossXValue, double stiffnessAnchorageSlope, StressCalculationInput stressing, ref double x0, ref double x1, ref double slope) {
            double x = initXCoord + StaticHolder123.Invoke(stressing) + anchorageLossXValue + InstanceHolder15.Invoke(stressing) + stiffnessAnchorageSlope;
            double loss = 0.0;
            x = SingletonHolder041.Invoke(Relaxation, x, Marker70.Invoke(stressing));
            loss = StaticHolder030.Invoke(Relaxation, x, double.PositiveInfinity, Marker70.Invoke(stressing));
            x1 = Marker70.Invoke(stressing);
            // slope changes only when SingletonHolder30's value is not equal to 0.1; otherwise the
            // caller's value is kept.
            if (!SingletonHolder1202.IsEqual(SingletonHolder30.Invoke(Relaxation), 0.1)) {
                slope = loss / SingletonHolder30.Invoke(Relaxation);
            }
            // x0 returns the same InstanceHolder15 term that went into the position sum, and x1
            // returns the Marker70 term.
            x0 = InstanceHolder15.Invoke(stressing);
        }

        /// <summary>
        /// Works in two stages. A first x1 comes from StaticHolder030 at initXCoord + fixedEndLossX
        /// with the SingletonHolder79 value. Then x0 comes from the adjusted position with
        /// StaticHolder071 plus any extra stress.
        /// </summary>
        public override void ComputeStrains(double initXCoord, double fixedEndLossX, double anchorageLossXValue, ref double x0, ref double x1) {
            double x = initXCoord + fixedEndLossX;
            x1 = StaticHolder030.Invoke(Relaxation, x, SingletonHolder79.Invoke(Tendon), 0.0);
            double additionalStress = 0.0;
            double relaxationX = 0.0;
            x = SingletonHolder041.Invoke(Relaxation, x, x1);
            // Only when SetupOptionHolder is true for Setup does the first x1 go to
            // StaticHolder030 and InstanceHolder22's extra stress get added; otherwise both stay
            // 0.0.
            if (SetupOptionHolder.Invoke(Setup)) {
                relaxationX = x1;
                additionalStress = InstanceHolder22.Invoke(Relaxation, x, x1);
            }
            x0 = StaticHolder030.Invoke(Relaxation, x, StaticHolder071.Invoke(Tendon) + additionalStress, relaxationX);
            // The returned x1 is the sum of both stages; for example, a first x1 of 2.0 and an x0
            // of 0.5 give 2.5.
            x1 = x1 + x0;
        }

        /// <summary>
        /// Returns the sum of the StaticHolder123 and InstanceHolder15 terms, the same pair that
        /// ComputeStressCoefficients adds into its position.
        /// </summary>
        public override double GetStressAt(StressCalculationInput data) {
            return StaticHolder123.Invoke(data) + InstanceHolder15.Invoke(data);
        }

        /// <summary>
        /// Only the first term comes from setup; the other three come from data.
        /// </summary>
        public override double GetStressDifference(StressCalculationInput data, StressCalculationInput setup) {
            return StaticHolder123.Invoke(setup) + StaticHolder050.Invoke(data) + SingletonHolder009.Invoke(data) + InstanceHolder018.Invoke(data);
        }

        /// <summary>
        /// Prestressed and PostTensioned50_50 read SingletonHolder69 and other indications read
        /// SingletonHolder81, which is the reverse of GetSecondMoment.
        /// </summary>
        public override double GetEffectiveArea() {
            double value = 0.0;
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Prestressed || StaticHolder018.Invoke(Tendon) == TendonIndication.PostTensioned50_50) {
                value = SingletonHolder69.Invoke(Tendon);
            } else {
                value = SingletonHolder81.Invoke(Tendon);
            }
            // When the chosen value is zero within 1E-08, Marker41 of the first segment's Losses
            // is added. With no segments it adds 0.0, so the result stays near zero.
            if (InstanceHolder048.IsEqual(value, 0.0, 1E-08)) {
                double segmentLosses = 0.0;
                if (SectionData.Segments.Any()) {
                    segmentLosses = Marker41.Invoke(StaticHolder064.Invoke(SectionData.Segments, 0).Losses);
                }
                return value + segmentLosses;
            }
            return value;
        }

        public override double GetSecondMoment() {
            double value = 0.0;
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Prestressed || StaticHolder018.Invoke(Tendon) == TendonIndication.PostTensioned50_50) {
                value = SingletonHolder81.Invoke(Tendon);
            } else {
                value = SingletonHolder69.Invoke(Tendon);
            }
            if (InstanceHolder048.IsEqual(value, 0.0, 1E-08)) {
                double segmentLosses = 0.0;
                if (SectionData.Segments.Any()) {
                    // Uses the segment at one less than SingletonHolder1152's value for Segments,
                    // for example index 2 when that value is 3. The Any check keeps this from
                    // running on an empty list.
                    segmentLosses = Marker41.Invoke(StaticHolder064.Invoke(SectionData.Segments, SingletonHolder1152.Invoke(SectionData.Segments) - 1).Losses);
                }
                return value + segmentLosses;
            }
            return value;
        }

        public override double GetEccentricityTop() {
            // Prestressed and PostTensioned50_50 return SingletonHolder098 and other indications
            // return Marker76; GetEccentricityBottom swaps the two.
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Prestressed || StaticHolder018.Invoke(Tendon) == TendonIndication.PostTensioned50_50) {
                return SingletonHolder098.Invoke(Tendon);
            }
            return Marker76.Invoke(Tendon);
        }

        public override double GetEccentricityBottom() {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Prestressed || StaticHolder018.Invoke(Tendon) == TendonIndication.PostTensioned50_50) {
                return Marker76.Invoke(Tendon);
            }
            return SingletonHolder098.Invoke(Tendon);
        }

        /// <summary>
        /// Returns false like PosttensionedTendon, even though CanCalculate here returns true.
        /// </summary>
        public override bool IsPrestressed() {
            return false;
        }
    }
}
