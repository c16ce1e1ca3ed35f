/*
 * Computes prestressing-steel relaxation from a coefficient table chosen by the material's ACI
 * relaxation class and diameter. Both protected overrides divide the stress by the material's
 * comparative strength to get a ratio and limit it to the range 0..1. They then pass the ratio to
 * the internal calculators, which fetch ro1000, k1 and k2 through GetRelaxationParams. Without a
 * material the class reads as ClassA and both overrides return 0.
 */
using System;
using System.Xml.Serialization;

using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material.American
{
    public class RelaxationTableByCodeACI : RelaxationTable, IRelaxationTableACI
    {
        #region Constructors

        public RelaxationTableByCodeACI()
            : base()
        { }

        public RelaxationTableByCodeACI(IMatPrestressSteel material)
            : base(material)
        { }

        #endregion Constructors

        #region IRelaxationTableACI Members

        [XmlIgnore]
        public RelaxationClassTypeACI RelaxationClass
        {
            // Material must implement IMatPrestressSteelACI, otherwise the as cast yields null and
            // reading the class throws; the empty setter means assignments are ignored.
            get { return (Material == null) ? RelaxationClassTypeACI.ClassA : (Material as IMatPrestressSteelACI).RelaxationClass; }
            set { }
        }

        [XmlIgnore]
        public double Ro1000
        {
            get
            {
                GetRelaxationParams(out double ro1000, out _, out _);
                // The table stores percentages, so LowRelaxation's 2.5 is returned as 0.025.
                return ro1000 / 100;
            }
            set { }
        }

        #endregion IRelaxationTableACI Members

        #region IRelaxationTable Members

        protected override double GetFinalRelaxation(double stress)
        {
            if (Material == null)
                return 0.0d;

            double comparative = Material.RelaxationComparativeStrength();
            double ratio = stress / comparative;

            // test correction od zero
            if (Extension.IsGreater(ratio, 1.0, 0.0000000001))
                ratio = 1.0;

            if (Extension.IsLesser(ratio, 0.0, 0.0000000001))
                ratio = 0.0d;

            // The ratio is clamped to 1 before the formula, and the resulting fraction is scaled
            // by the actual stress.
            return CalculateFinalRelaxataion(ratio) * stress;
        }

        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            if (Material == null)
                return 0.0d;

            double comparative = Material.RelaxationComparativeStrength();
            double ratio = stress / comparative;

            // test correction od zero
            if (Extension.IsGreater(ratio, 1.0, 0.0000000001))
                return 1.0d;

            if (Extension.IsLesser(ratio, 0.0, 0.0000000001))
                ratio = 0.0d;

            return CalculateRelativeDecreaseOfStress(ratio, deltat);
        }

        #endregion IRelaxationTable Members

        #region Internal Methods

        internal void GetRelaxationParams(out double ro1000, out double k1, out double k2)
        {
            double[] ro1000ByCode = {8.0, 2.5, 4.0, 6.0};
            double[] k1ByCode = {5.39, 0.66, 1.98, 1.98};
            double[] k2ByCode = {6.7, 9.1, 8.0, 8.0};

            int index;
            switch (RelaxationClass)
            {
                case RelaxationClassTypeACI.ClassA:
                    index = 0;
                    break;
                case RelaxationClassTypeACI.LowRelaxation:
                    index = 1;
                    break;
                case RelaxationClassTypeACI.Others:
                    // A diameter above 0.015, within a tolerance of 1e-6, picks index 2; smaller
                    // bars or a missing material pick index 3, which shares k1 and k2 with index 2
                    // and differs only in ro1000.
                    if (Material != null && Extension.IsGreater(Material.Diameter, 0.015, 0.000001))
                        index = 2;
                    else
                        index = 3;
                    break;
                default:
                    index = 2;
                    break;
            }

            ro1000 = ro1000ByCode[index];
            k1 = k1ByCode[index];
            k2 = k2ByCode[index];

        }

        internal double CalculateFinalRelaxataion(double ratio)
        {
            // Returns 0 for a zero ratio instead of evaluating the formula, which would give a
            // nonzero value at ratio 0.
            if (Extension.IsZero(ratio, 0.000000001))
                return 0.0d;

            GetRelaxationParams(out var ro1000, out var k1, out var k2);

            // At ratio 1 the power term is 1, so ClassA gives 5.39 * 8 * exp(6.7) * 1e-5, about
            // 0.35.
            return k1 * ro1000 * Math.Exp(k2 * ratio) * Math.Pow(500, 0.75 * (1.0 - ratio)) * 1e-5;
        }

        internal static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            if (Extension.IsZero(ratio, 0.000000001) || Extension.IsZero(deltat, 0.000000001))
                return 0.0d;

            double relative = 1;
            // Once deltat/3600 reaches about 500000 the result stays at 1. Below that the result
            // uses the same 0.75*(1 - ratio) exponent as the final relaxation: for example,
            // deltat/3600 = 125000 with ratio 0.5 gives 0.25^0.375, about 0.59.
            if (Extension.IsLesser(deltat/3600.0 - 500000.0, 1, 1))
            {
                relative = Math.Pow(deltat/3600.0/500000.0, 0.75*(1.0 - ratio));
            }

            return relative;
        }
        #endregion Internal Methods
    }
}
