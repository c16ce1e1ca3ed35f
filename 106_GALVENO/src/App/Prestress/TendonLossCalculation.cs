/*
 * Implements the tendon-specific loss-calculation hooks of LossesCalculationBase: input checks
 * before a result is applied, stress and strain coefficients driven by the relaxation settings,
 * and section values chosen by the tendon's bonding indication. TryApplyResult is the gate. It
 * returns false when base validation fails or when a tendon or material value fails a check
 * against 0.0 with tolerance 0.001, and it records a typed error only for the two tendon checks.
 * The other methods read the shared Tendon, Relaxation and Setup state and report results through
 * return values or ref parameters.
 */
namespace App.Prestress
{
    internal class TendonLossCalculation : LossesCalculationBase
    {
        public TendonLossCalculation(GALVENO.Services.Prestress.ITendonCalculationData tendonData, GALVENO.Services.Prestress.IPretensionedCalculationData pretensionedData, GALVENO.Services.Prestress.ILossesCalculationSetup setup) : base(tendonData, pretensionedData, setup)
        {
        }
        public override bool TryApplyResult(GALVENO.Services.Prestress.ITendonResult result)
        {
            // The two flags differ only for Bonded, which runs just the bonded check, and
            // Unbonded, which runs just the unbonded check; every other indication, such as
            // UnbondedJacking, sets both flags and runs both checks.
            bool checkBonded = (StaticHolder018.Invoke(Tendon) != GALVENO.StructModel.Libraries.Prestress.TendonIndication.Unbonded);
            bool checkUnbonded = (StaticHolder018.Invoke(Tendon) != GALVENO.StructModel.Libraries.Prestress.TendonIndication.Bonded);
            // A base validation failure returns false without writing any error into result.
            if (!HasValidInputs())
            {
                return false;
            }
            if (checkBonded)
            {
                if (InstanceHolder025.Apply(Marker76.Invoke(Tendon), 0.0d, 0.001d))
                {
                    // The error goes to the target resolved from result before returning, so the
                    // caller can tell which tendon value failed; the unbonded check is then
                    // skipped.
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), GALVENO.Services.Prestress.TypeErrorInfo.BondedTendonPermLoss);
                    return false;
                }
            }
            if (checkUnbonded)
            {
                if (InstanceHolder025.Apply(SingletonHolder098.Invoke(Tendon), 0.0d, 0.001d))
                {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(result), GALVENO.Services.Prestress.TypeErrorInfo.UnbondedTendonPermLoss);
                    return false;
                }
            }
            // Itoh relaxation needs the steel modulus, while any other type needs the yield
            // stress; these material checks return false without recording an error.
            if (GetRelaxationType() == GALVENO.StructModel.Libraries.Prestress.TypeOfRelaxationCalculation.Itoh)
            {
                if (Marker14.Apply(GetSteelModulus(), 0.0d, 0.001d))
                {
                    return false;
                }
            }
            else
            {
                if (Marker14.Apply(GetYieldStress(), 0.0d, 0.001d))
                {
                    return false;
                }
            }
            return true;
        }
        public override bool CanCalculate()
        {
            return true;
        }
        public override void ComputeStressCoefficients(double baseStress, double deltaStress, double permanentStress, double extraStress, StressCalculationInput input, ref double relaxationValue, ref double totalValue, ref double ratio)
        {
            // The working stress adds baseStress, permanentStress and extraStress to two values
            // read from input.
            double stress = baseStress + StaticHolder123.Invoke(input) + permanentStress + InstanceHolder15.Invoke(input) + extraStress;
            double loss = 0.0d;
            stress = SingletonHolder041.Invoke(Relaxation, stress, Marker70.Invoke(input));
            loss = StaticHolder030.Invoke(Relaxation, stress, double.PositiveInfinity, Marker70.Invoke(input));
            totalValue = Marker70.Invoke(input);
            // Ratio is written only when the check on the Relaxation value against 0.1 returns
            // false; otherwise the caller's value stays unchanged because it is a ref parameter.
            if (!SingletonHolder1202.Apply(SingletonHolder30.Invoke(Relaxation), 0.1d))
            {
                ratio = loss / SingletonHolder30.Invoke(Relaxation);
            }
            // RelaxationValue reuses the same input value that was added into the working stress.
            relaxationValue = InstanceHolder15.Invoke(input);
        }
        public override void ComputeStrains(double baseStress, double deltaStress, double permanentStress, ref double relaxationValue, ref double totalValue)
        {
            if (GetRelaxationType() == GALVENO.StructModel.Libraries.Prestress.TypeOfRelaxationCalculation.Itoh)
            {
                double stress = baseStress + deltaStress;
                totalValue = StaticHolder030.Invoke(Relaxation, stress, GetSteelArea(), 0.0d);
                double additionalModulus = 0.0d;
                double initialValue = 0.0d;
                // The stress after the Relaxation step is combined with deltaStress and
                // permanentStress before the second evaluation.
                stress = SingletonHolder041.Invoke(Relaxation, stress, totalValue);
                stress = stress + deltaStress + permanentStress;
                // With the Setup flag set, the second evaluation starts from the first totalValue
                // and adds an extra term to the steel modulus; without it, it starts from 0.0 and
                // uses the modulus alone.
                if (SetupFlagHolder.Invoke(Setup))
                {
                    initialValue = totalValue;
                    additionalModulus = InstanceHolder22.Invoke(Relaxation, stress, totalValue);
                }
                relaxationValue = StaticHolder030.Invoke(Relaxation, stress, GetSteelModulus() + additionalModulus, initialValue);
                // TotalValue ends as the sum of both evaluations.
                totalValue = totalValue + relaxationValue;
            }
            else if (GetRelaxationType() == GALVENO.StructModel.Libraries.Prestress.TypeOfRelaxationCalculation.EurocodeSimplified)
            {
                double stress = baseStress + deltaStress;
                // For example, baseStress 2 plus deltaStress 3 with yield stress 100 gives
                // relaxationValue -500, which is added to the caller's incoming totalValue.
                relaxationValue = stress * GetYieldStress() * (-1.0d);
                totalValue = totalValue + relaxationValue;
            }
            else
            {
                // Any relaxation type other than Itoh or EurocodeSimplified has no strain rule and
                // throws.
                throw SingletonHolder126.Apply(MessageCatalog.GetString(212));
            }
        }
        public override double GetStressAt(StressCalculationInput current)
        {
            return StaticHolder123.Invoke(current) + InstanceHolder15.Invoke(current) + StaticHolder050.Invoke(current) + SingletonHolder009.Invoke(current);
        }
        public override double GetStressDifference(StressCalculationInput current, StressCalculationInput reference)
        {
            // Unlike GetStressAt, the first term comes from reference while the others come from
            // current, and an extra term from current is added.
            return StaticHolder123.Invoke(reference) + StaticHolder050.Invoke(current) + SingletonHolder009.Invoke(current) + InstanceHolder018.Invoke(current) + InstanceHolder15.Invoke(current);
        }
        /// <summary>
        /// Unbonded and UnbondedJacking tendons use the SingletonHolder098 value as the area, while
        /// every other indication uses Marker76. GetSecondMoment swaps the two.
        /// </summary>
        public override double GetEffectiveArea()
        {
            double value = 0.0d;
            if (StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.Unbonded || StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.UnbondedJacking)
            {
                value = SingletonHolder098.Invoke(Tendon);
            }
            else
            {
                value = Marker76.Invoke(Tendon);
            }
            return value;
        }
        public override double GetSecondMoment()
        {
            double value = 0.0d;
            if (StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.Unbonded || StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.UnbondedJacking)
            {
                value = Marker76.Invoke(Tendon);
            }
            else
            {
                value = SingletonHolder098.Invoke(Tendon);
            }
            return value;
        }
        /// <summary>
        /// The eccentricities follow the same split, so the top value matches GetEffectiveArea and
        /// the bottom value matches GetSecondMoment for any indication.
        /// </summary>
        public override double GetEccentricityTop()
        {
            if (StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.Unbonded || StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.UnbondedJacking)
            {
                return SingletonHolder098.Invoke(Tendon);
            }
            return Marker76.Invoke(Tendon);
        }
        public override double GetEccentricityBottom()
        {
            if (StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.Unbonded || StaticHolder018.Invoke(Tendon) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.UnbondedJacking)
            {
                return Marker76.Invoke(Tendon);
            }
            return SingletonHolder098.Invoke(Tendon);
        }
        public override bool IsPrestressed()
        {
            return true;
        }
    }
}
