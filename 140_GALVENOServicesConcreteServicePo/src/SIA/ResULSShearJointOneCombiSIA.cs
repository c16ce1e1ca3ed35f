/*
 * Carries the inputs and outcome of the ULS shear-at-surface check for one combination.
 * CalcCheckValue turns InterfaceShearForce and LeverArm into the inherited CheckValue, capped by
 * InfinityCheckValue, and CheckCheckValue reports whether that cap was reached.
 * InfinityCheckValue, InterfaceShearForce and LeverArm must be set before CalcCheckValue runs.
 */
using GALVENO;
using GALVENO.Analysis;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services;
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
    [Serializable]
    public class ResULSShearJointOneCombiSIA : ResOneCombiBase, IResULSShearJointOneCombiSIA
    {
        /// <summary>
        /// The parameterless constructor defaults to the optimized combination and is the one XML
        /// serialization can call.
        /// </summary>
        public ResULSShearJointOneCombiSIA() : base(CalculationType.BMD_ULS_ShearAtSurface, CombinationType.OptimizedCombination) { }

        public ResULSShearJointOneCombiSIA(CombinationType combinationType) : base(CalculationType.BMD_ULS_ShearAtSurface, combinationType) { }

        public ResULSShearJointOneCombiSIA(CombinationType combinationType, double? checkAngle) : base(CalculationType.BMD_ULS_ShearAtSurface, combinationType, checkAngle: checkAngle) { }

        [XmlIgnore]
        public string Name { get; set; }
        /// <summary>
        /// This is the cap for CheckValue and the value returned when the lever arm is zero but the
        /// force is not. Left at 0, it would clamp every CheckValue to 0.
        /// </summary>
        public double InfinityCheckValue { get; set; }
        public JointShearStressType JointShearStressType { get; set; }
        public double Beta { get; set; }// Beiwert für die vertikale Konstruktionsfuge, SIA 262 ch.4.3.3.3 (3), (4) 
        public double NormalForce1 { get; set; }// Normalkraft in der oberen Scheibe
        public double NormalForce2 { get; set; }// Normalkraft in der unteren Scheibe

        public double DesignShearForce { get; set; }//Bemessungswert der Schubspannung, SIA 262 ch.4.3.3.3 (6)
        public double LeverArm { get; set; }

        //für VEd.i and NEd.i; Abscherfuge bei Biegung
        public double InterfaceWidth { get; set; }
        public double InterfaceShearForce { get; set; }

        //Variabeln für vrds.i und vrdc.i
        public double CohesionCoefficient { get; set; }//Haftbeiwert
        public double TensileStrengthDesign { get; set; }
        public double FrictionCoefficient { get; set; }
        public double sigman { get; set; }
        public double ReinforcementRatio { get; set; }
        public double SteelYieldDesign { get; set; }
        public double alpha { get; set; }
        public double StrengthReductionFactor { get; set; }//Stabilitätsbeiwert ni, SIA 262 ch.4.3.3.5.3 (5)
        public double ConcreteCompressiveDesign { get; set; }

        public double ShearResistanceConcrete { get; set; }
        public double ShearResistanceSteel { get; set; }
        public double ShearResistanceInterface { get; set; }

        /// <summary>
        /// This is true when CheckValue lies within 1E-6 of the cap, as after CalcCheckValue has
        /// clamped it.
        /// </summary>
        public bool CheckCheckValue() => InfinityCheckValue.IsEqual(CheckValue, 1E-6);

        public double CalcCheckValue()
        {
            if (!LeverArm.IsZero(1E-6))
            {
                // Example: InterfaceShearForce -300 and LeverArm 0.5 give 600.
                var result = System.Math.Abs(InterfaceShearForce / LeverArm);
                // CheckValue only grows across calls, so it keeps the largest result seen. A
                // stored 400 becomes 600 here, and a cap of 1000 then leaves it at 600.
                this.CheckValue = System.Math.Max(result, this.CheckValue);
                this.CheckValue = System.Math.Min(InfinityCheckValue, this.CheckValue);

                // This returns the unclamped result, which can exceed the stored CheckValue.
                return result;
            }
            else if (!InterfaceShearForce.IsZero(1E-6))
            {
                // A zero lever arm with a nonzero force returns the cap but leaves CheckValue
                // unchanged.
                return InfinityCheckValue;
            }
            // When both values are within 1E-6 of zero, it returns 0 without touching CheckValue.
            return 0;
        }
    }
}
