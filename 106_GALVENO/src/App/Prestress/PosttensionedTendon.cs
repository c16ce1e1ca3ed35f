/*
 * Supplies the post-tensioned variant of the losses calculation by overriding
 * LossesCalculationBase hooks. TryApplyResult rejects unusable tendon values and records an error
 * on the result. ComputeStressCoefficients derives its ref outputs from calls on Relaxation. Many
 * hooks return fixed values (false or 0.0) or do nothing, so this type supplies no strains, point
 * stress or eccentricities.
 */
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;

namespace App.Prestress {
    internal class PosttensionedTendon : LossesCalculationBase {
        public PosttensionedTendon(ITendonCalculationData data, IPretensionedCalculationData pretensionedData, ILossesCalculationSetup setup) : base(data, pretensionedData, setup) {
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. A failure writes one
        /// TypeErrorInfo through InstanceHolder52 to the target that ErrorTargetResolver picks from
        /// result, then returns false. A value counts as zero when IsEqual reports it equal to 0.0
        /// within 0.001.
        /// </summary>
        public override bool TryApplyResult(ITendonResult result) {
            // Both flags are read before HasValidInputs but used only after it passes. The bottom
            // check applies to any indication other than Prestressed, and the top check to any
            // nonzero indication.
            bool notPrestressed = StaticHolder018.Invoke(Tendon) != TendonIndication.Prestressed;
            bool hasIndication = StaticHolder018.Invoke(Tendon) != 0;
            if (!HasValidInputs()) {
                return false;
            }
            if (notPrestressed) {
                if (InstanceHolder025.IsEqual(Marker76.Invoke(Tendon), 0.0, 0.001)) {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroEccentricityBottom);
                    return false;
                }
            }
            if (hasIndication) {
                if (InstanceHolder025.IsEqual(SingletonHolder098.Invoke(Tendon), 0.0, 0.001)) {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroEccentricityTop);
                    return false;
                }
            }
            // The SingletonHolder79 value is checked for every indication.
            if (Marker14.IsEqual(SingletonHolder79.Invoke(Tendon), 0.0, 0.001)) {
                InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), TypeErrorInfo.ZeroTendonArea);
                return false;
            }
            return true;
        }

        public override bool CanCalculate() {
            return false;
        }

        /// <summary>
        /// x1 comes from StaticHolder030 at initXCoord + fixedEndLossX with the tendon's
        /// SingletonHolder79 value. x0 is fixed at 0.0, so it adds nothing to the second position,
        /// which also includes anchorageLossXValue and stiffnessAnchorageSlope.
        /// </summary>
        public override void ComputeStressCoefficients(double initXCoord, double fixedEndLossX, double anchorageLossXValue, double stiffnessAnchorageSlope, StressCalculationInput stressing, ref double x0, ref double x1, ref double slope) {
            double x = initXCoord + fixedEndLossX;
            double loss = 0.0;
            x1 = StaticHolder030.Invoke(Relaxation, x, SingletonHolder79.Invoke(Tendon), 0.0);
            x0 = 0.0;
            x = initXCoord + fixedEndLossX + anchorageLossXValue + x0 + stiffnessAnchorageSlope;
            // The position is adjusted by SingletonHolder041 with x1 before the loss is taken, and
            // the loss call passes PositiveInfinity with x1.
            x = SingletonHolder041.Invoke(Relaxation, x, x1);
            loss = StaticHolder030.Invoke(Relaxation, x, double.PositiveInfinity, x1);
            // slope is written only when SingletonHolder1202 finds SingletonHolder30's value not
            // equal to 0.1. Otherwise the caller's slope stays as passed in.
            if (!SingletonHolder1202.IsEqual(SingletonHolder30.Invoke(Relaxation), 0.1)) {
                slope = loss / SingletonHolder30.Invoke(Relaxation);
            }
        }

        public override void ComputeStrains(double initXCoord, double fixedEndLossX, double anchorageLossXValue, ref double x0, ref double x1) {
        }

        public override double GetStressAt(StressCalculationInput data) {
            return 0.0;
        }

        /// <summary>
        /// All four terms come from data, whereas PretensionedTendon takes its first term from its
        /// second argument.
        /// </summary>
        public override double GetStressDifference(StressCalculationInput data, StressCalculationInput setup) {
            return StaticHolder123.Invoke(data) + StaticHolder050.Invoke(data) + SingletonHolder009.Invoke(data) + InstanceHolder018.Invoke(data);
        }

        /// <summary>
        /// Prestressed and PostTensioned50_50 take SingletonHolder098 and every other indication
        /// takes Marker76; GetSecondMoment uses the same pair swapped.
        /// </summary>
        public override double GetEffectiveArea() {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Prestressed || StaticHolder018.Invoke(Tendon) == TendonIndication.PostTensioned50_50) {
                return SingletonHolder098.Invoke(Tendon);
            }
            return Marker76.Invoke(Tendon);
        }

        public override double GetSecondMoment() {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Prestressed || StaticHolder018.Invoke(Tendon) == TendonIndication.PostTensioned50_50) {
                return Marker76.Invoke(Tendon);
            }
            return SingletonHolder098.Invoke(Tendon);
        }

        public override double GetEccentricityTop() {
            return 0.0;
        }

        public override double GetEccentricityBottom() {
            return 0.0;
        }

        public override bool IsPrestressed() {
            return false;
        }
    }
}
