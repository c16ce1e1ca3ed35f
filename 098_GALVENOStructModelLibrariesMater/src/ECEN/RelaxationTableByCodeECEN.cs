/*
 * Computes relaxation losses for prestressing steel from the relaxation class of the attached
 * material. The base-class overrides scale a stress by the material's comparative strength into a
 * ratio, clamp it, and pass it to class-specific formulas whose parameters come from
 * GetRelaxationParams. Ro1000 and RoInfinity expose the 1000-hour and final relaxation as
 * fractions. When no material is attached, the overrides and RoInfinity return zero and the class
 * defaults to Class1.
 */
using System;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    public class RelaxationTableByCodeECEN : RelaxationTable, IRelaxationTableEN
    {
        public RelaxationTableByCodeECEN() : base()
        {
        }

        public RelaxationTableByCodeECEN(IMatPrestressSteel material) : base(material)
        {
        }

        /// <summary>
        /// Represents prestressing steel relaxation class. 
        /// In case of IRelaxationTableEN.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelaxationClassType RelaxationClass 
        {
            get 
            {
                if (Material == null)
                    return RelaxationClassType.Class1;
                return (Material as IMatPrestressSteelECEN).RelaxationClass;
            }

            // Assignments are discarded; the value always follows the attached material.
            set { }
        }
        /// <summary>
        /// If the value of the initial stress is unknown we need 
        /// to perform estimate of relaxation based on the initial stress.
        /// ro1000 - is used as the upper bound
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Ro1000 
        {
            get 
            {
                double k1, k2, ro1000;
                GetRelaxationParams(out ro1000, out k1, out k2);
                // The table holds percentages, so class 2 gives 2.5 / 100 = 0.025.
                return ro1000 / 100.0;
            }

            set { }
        }
        /// <summary>
        /// If the value of the initial stress is unknown we need 
        /// to perform estimate of relaxation based on the initial stress.
        /// RoInfinity - is used as the lower bound
        /// </summary>
        public double RoInfinity
        {
            get
            {
                if (Material == null)
                    return 0.0;

                // The initial stress is the lesser of 0.8 fpk and 0.9 fp0.1k, and the result is
                // the final loss as a fraction of that stress.
                double initStress = Math.Min(0.8 * (Material as IMatPrestressSteelECEN).Fpk,
                                             0.9 * (Material as IMatPrestressSteelECEN).Fp01k);
                double ro1 = GetFinalRelaxation(initStress) / initStress;
                return ro1;
            }
        }

        protected override double GetFinalRelaxation(double stress)
        {
            if (Material == null)
                return 0.0;

            // calculate comparativa strength
            double comparativeStrength = Material.RelaxationComparativeStrength();
            double ratio = stress / comparativeStrength;
            // The ratio is clamped to 0..1 so that the exponential formula never sees a stress
            // above the comparative strength.
            if (Extension.IsGreater(ratio, 1.0))
                ratio = 1.0;
            if (Extension.IsLesser(ratio, 0.0))
                ratio = 0.0;

            return CalculateFinalRelaxataion(ratio) * stress;
        }

        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            if (Material == null)
                return 0.0;

            // calculate comparativa strength
            double comparativeStrength = Material.RelaxationComparativeStrength();
            double ratio = stress / comparativeStrength;
            // A stress above the comparative strength returns the full factor 1 at once, without
            // looking at the time.
            if (Extension.IsGreater(ratio, 1.0))
                return 1.0;
            if (Extension.IsLesser(ratio, 0.0))
                ratio = 0.0;

            return CalculateRelativeDecreaseOfStress(ratio, deltat);
        }

        internal void GetRelaxationParams(out double ro1000, out double k1, out double k2)
        {
            double[] _Ro1000 = { 8.0, 2.5, 4.0 };
            double[] _k1 = { 5.39, 0.66, 1.98, 1.98 };
            double[] _k2 = { 6.7, 9.1, 8.0, 8.0 };

            // Class1 maps to index 0 and Class2 to index 1; Class3 and any other value both use
            // index 2.
            int iIndex;
            switch (this.RelaxationClass)
            {
                case RelaxationClassType.Class1:
                    iIndex = 0;
                    break;

                case RelaxationClassType.Class2:
                    iIndex = 1;
                    break;
                
                case RelaxationClassType.Class3:
                    iIndex = 2;
                    break;

                default:
                    iIndex = 2;
                    break;
            }

            ro1000 = _Ro1000[iIndex];
            k1 = _k1[iIndex];
            k2 = _k2[iIndex];
        }

        internal double CalculateFinalRelaxataion(double ratio)
        {
            // A zero ratio means no stress, so no loss is returned.
            if (Extension.IsZero(ratio))
                return 0.0;

            double ro1000, k1, k2;
            GetRelaxationParams(out ro1000, out k1, out k2);

            // Worked example for class 2 at ratio 0.7: 0.66*2.5 = 1.65, exp(6.37) ≈ 584 and
            // 500^0.225 ≈ 4.05. The product times 1e-5 gives about 0.039 of the stress.
            double fr = (k1 * ro1000) * Math.Exp(k2 * ratio) * Math.Pow(500, 0.75 * (1.0 - ratio)) * 1e-5;

            return fr;
        }

        internal static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            // Zero stress ratio or zero elapsed time yields no decrease.
            if (Extension.IsZero(ratio) || Extension.IsZero(deltat))
                return 0.0;

            double rd = 1.0;
            // The elapsed seconds are converted to hours and compared against 500000 hours. Below
            // that limit, rd grows with time; otherwise rd stays at 1. For example, 5000 hours at
            // ratio 0.7 gives 0.01^0.225 ≈ 0.355.
            if (Extension.IsLesser((deltat / 3600.0) - 500000.0, 1.0, 1.0))
            {
                rd = Math.Pow(deltat / 3600 / 500000.0, 0.75 * (1 - ratio));
            }

            return rd;
        }
    }
}
