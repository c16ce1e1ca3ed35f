/*
 * Classifies SLS crack-width checks: Groupe maps each TypeSLSCrackWidthCheck to its
 * TypeSLSCrackWidthCheckGroupe, and the two IsFiberStressStrain methods flag the concrete
 * limitation checks and groups as fiber stress-strain ones; all three throw
 * NotImplementedException for enum values they do not list. ValueWithDetermination pairs a number
 * with a DeterminationType. KeyHCI keys data by component id and time, and its typed Equals
 * compares times through Extension.IsEqual with a tolerance argument of 0.1, so two keys can match
 * without identical times.
 */
#region Using

using System;
using GALVENO.Analysis;

#endregion

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    /// <summary>
    /// Stateless helper; every method is static and depends only on its argument.
    /// </summary>
    public class TypeSLSCrackWidthCheckHelper
    {
        /// <summary>
        /// Check if is Fiber stress strain group
        /// </summary>
        /// <param name="typeSLSCrackWidthCheckGroupe"></param>
        /// <returns></returns>
        public static bool IsFiberStressStrainGroupe(TypeSLSCrackWidthCheckGroupe typeSLSCrackWidthCheckGroupe)
        {
            // Only the two concrete limitation groups return true; any value outside the listed
            // cases, such as an integer cast to the enum, reaches default and throws.
            switch (typeSLSCrackWidthCheckGroupe)
            {
                case (TypeSLSCrackWidthCheckGroupe.NotSetGroupe):
                case (TypeSLSCrackWidthCheckGroupe.CrackWidthCalculationGroupe):
                case (TypeSLSCrackWidthCheckGroupe.DecompressionCalculationGroupe):
                case (TypeSLSCrackWidthCheckGroupe.TendonLimitationOfSigmaGroupe):
                case (TypeSLSCrackWidthCheckGroupe.ReinforcementLimitationOfTensileStrengthGroupe):
                    return false;
                case (TypeSLSCrackWidthCheckGroupe.ConcreteLimitationOfTensileStrengthGroupe):
                case (TypeSLSCrackWidthCheckGroupe.ConcreteLimitationTensileStrainGroupe):                
                    return true;
                default:
                     throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Check if is Fiber stress strain
        /// </summary>
        /// <param name="typeSLSCrackWidthCheck"></param>
        /// <returns></returns>
        public static bool IsFiberStressStrainCheck(TypeSLSCrackWidthCheck typeSLSCrackWidthCheck)
        {
            // Agrees with Groupe: for every listed check this result equals
            // IsFiberStressStrainGroupe(Groupe(check)); for example
            // ConcreteLimitationTensileStrainIsZero maps to ConcreteLimitationTensileStrainGroupe,
            // and both return true.
            switch (typeSLSCrackWidthCheck)
            {
                case (TypeSLSCrackWidthCheck.notSet):
                case (TypeSLSCrackWidthCheck.CrackWidthCalculation):
                case (TypeSLSCrackWidthCheck.DecompressionCalculation):
                case (TypeSLSCrackWidthCheck.TendonLimitationOfSigma):
                case (TypeSLSCrackWidthCheck.ReinforcementTensileStrength):
                    return false;
                case (TypeSLSCrackWidthCheck.ConcreteLimitationOfTensileStrengthNoTendons):
                case (TypeSLSCrackWidthCheck.ConcreteLimitationOfTensileStrengthWithTendons):
                case (TypeSLSCrackWidthCheck.ConcreteLimitationOfTensileStrength):
                case (TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrengthIsZeroWithTendons):
                case (TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrengthIsZeroNoTendons):
                case (TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrengthIsZero):               
                case (TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrainIsZero):                    
                    return true;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <param name="typeSLSCrackWidthCheck">Type of SLS check</param>
        /// <returns>Groupe of SLS check</returns>
        public static TypeSLSCrackWidthCheckGroupe Groupe(TypeSLSCrackWidthCheck typeSLSCrackWidthCheck)
        {
            // Many-to-one mapping: the six concrete tensile-strength variants, with or without
            // tendons and with a zero limit, collapse into
            // ConcreteLimitationOfTensileStrengthGroupe, while each remaining check has its own
            // group.
            switch (typeSLSCrackWidthCheck)
            {
                case TypeSLSCrackWidthCheck.notSet:
                    return TypeSLSCrackWidthCheckGroupe.NotSetGroupe;
                case TypeSLSCrackWidthCheck.CrackWidthCalculation:
                    return TypeSLSCrackWidthCheckGroupe.CrackWidthCalculationGroupe;
                case TypeSLSCrackWidthCheck.DecompressionCalculation:
                    return TypeSLSCrackWidthCheckGroupe.DecompressionCalculationGroupe;
                case TypeSLSCrackWidthCheck.TendonLimitationOfSigma:
                    return TypeSLSCrackWidthCheckGroupe.TendonLimitationOfSigmaGroupe;
                case TypeSLSCrackWidthCheck.ConcreteLimitationOfTensileStrengthNoTendons:
                case TypeSLSCrackWidthCheck.ConcreteLimitationOfTensileStrengthWithTendons:
                case TypeSLSCrackWidthCheck.ConcreteLimitationOfTensileStrength:
                case TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrengthIsZeroWithTendons:
                case TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrengthIsZeroNoTendons:
                case TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrengthIsZero:
                    return TypeSLSCrackWidthCheckGroupe.ConcreteLimitationOfTensileStrengthGroupe;
                case TypeSLSCrackWidthCheck.ConcreteLimitationTensileStrainIsZero:
                    return TypeSLSCrackWidthCheckGroupe.ConcreteLimitationTensileStrainGroupe;
                case TypeSLSCrackWidthCheck.ReinforcementTensileStrength:
                    return TypeSLSCrackWidthCheckGroupe.ReinforcementLimitationOfTensileStrengthGroupe;
                default:
                    throw new NotImplementedException();
            }
        }
    }

    /// <summary>
    /// Plain holder with public mutable fields set by the constructor; callers can overwrite either
    /// field afterwards.
    /// </summary>
    public class ValueWithDetermination
    {
        public double Value;

        public DeterminationType Type;

        public ValueWithDetermination(double value, DeterminationType type)
        {
            Value = value;
            Type = type;
        }
    }

    /// <summary>
    /// Marked Serializable for the runtime's serialization; the setters are private, so id and time
    /// change only inside the class.
    /// </summary>
    [Serializable]
    public class KeyHCI : IEquatable<KeyHCI>
    {
        /// <summary>
        /// Default key has component id -1 and time 0.
        /// </summary>
        public KeyHCI()
        {
            IdComponent = -1;
            Time = 0;
        }

        public KeyHCI(int idComponent, double time)
        {
            IdComponent = idComponent;
            Time = time;
        }

        /// <summary>
        /// Id of component
        /// </summary>
        public int IdComponent
        {
            get;
            private set;
        }

        /// <summary>
        /// Time of action
        /// </summary>
        public double Time
        {
            get;
            private set;
        }

        /// <summary>
        /// Ids must match exactly while times only need to pass Extension.IsEqual with 0.1 as
        /// tolerance; key must not be null, because its members are read without a check.
        /// </summary>
        public bool Equals(KeyHCI key)
        {
            return key.IdComponent == IdComponent && Extension.IsEqual(key.Time, Time, 0.1);
        }

        /// <summary>
        /// A null argument returns false before the base object comparison is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            return base.Equals(obj);
        }

        /// <summary>
        /// Hashes the sum of time and id: id 3 at time 5.0 and id 5 at time 3.0 both hash the
        /// double 8.0.
        /// </summary>
        public override int GetHashCode()
        {
            return (Time + IdComponent).GetHashCode();
        }
    }
}
