using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    /// <summary>
    /// Class implements method for calculation of strands relaxationby the testing code.
    /// </summary>
    public class RelaxationTableByCodeAASHTO : RelaxationTable, IRelaxationTableAASHTO
    {
        #region constructors a destructors

        public RelaxationTableByCodeAASHTO()
            : base()
        { }

        public RelaxationTableByCodeAASHTO(IMatPrestressSteel material)
            : base(material)
        { }

        #endregion


        [XmlIgnore]
        public RelaxationClassTypeAASHTO RelaxationClass
        {
            // With no material the class falls back to SR; otherwise the material must implement
            // the AASHTO prestress interface or the cast yields null.
            get
            {
                // For base class can be null, 
                // However this class when using is not set to base class.
                if (base.Material == null)
                    return RelaxationClassTypeAASHTO.SR;
                return (base.Material as IMatPrestressSteelAASHTO).RelaxationClass;
            }
            // The setter ignores the value, so the class always comes from the material.
            set { ; }
        }// RelaxationClass

        /// <summary>
        /// [-] % relaxation 1000 hours after prestressing, stress = 0.7 * Fpu, T = 20 Celsius. 
        /// </summary>
        [XmlIgnore]
        public double Ro1000
        {
            get
            {
                double ro1000;
                double k1, k2;
                GetRelaxationParams(out ro1000, out k1, out k2);
                // The table holds percent; the property returns a fraction, for example 2.5
                // becomes 0.025.
                return ro1000 / 100.0;
            }
            set { ; }
        }// Ro1000 

        #region methods

        /// <summary>
        /// This method calculate total relaxation. [Pa].
        /// </summary>
        /// <param name="stress">Service stress [Pa].</param>
        /// <returns>Final relaxation [Pa].</returns>
        protected override double GetFinalRelaxation(double stress)
        {
            // For base class can be null, 
            // However this class when using is not set to base class.
            if (base.Material == null)
                return 0;

            // Ratio of service stress to the material's comparison strength, clamped to 0..1
            // before the formula.
            double ult = base.Material.RelaxationComparativeStrength();
            double ration = stress / ult;
            if (ration.IsGreater(1, 1e-10))
                ration = 1;
            if (ration.IsLesser(0, 1e-10))
                ration = 0;
            // The formula gives relaxation as a fraction of stress, so multiplying by stress gives
            // pascals.
            return CalculateFinalRelaxataion(ration) * stress;
        } // CalculateFinalRelaxation


        /// <summary>
        /// If time is zero, returns zero.
        /// </summary>
        /// <param name="stress">Service stress [Pa].</param>
        /// <param name="deltat">Dwell time [sec].</param>
        /// <returns>Relaxation.</returns>
        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            // For base class can be null, 
            // However this class when using is not set to base class.
            if (base.Material == null)
                return 0;

            double ult = base.Material.RelaxationComparativeStrength();
            double ration = stress / ult;
            // At stresses above the comparison strength the whole decrease (1) is returned, not a
            // clamped value.
            if (ration.IsGreater(1, 1e-10))
                return 1;
            if (ration.IsLesser(0, 1e-10))
                ration = 0;
            return CalculateRelativeDecreaseOfStress(ration, deltat);
        } // RelativeDecreaseOfStress


        /// <summary>
        /// The four entries in each array line up by index: 0 SR, 1 LR, 2 LRC with diameter above
        /// 15 mm, 3 LRC otherwise.
        /// </summary>
        internal void GetRelaxationParams(out double ro1000, out double k1, out double k2)
        {
            double[] ro = new double[]
                            { 
                                8.0, 
                                2.5, 
                                4.0, 
                                6.0 
                            };
            double[] kk1 = new double[]
                             {
                                5.39,
                                0.66,
                                1.98,
                                1.98
                             };
            double[] kk2 = new double[]
                             {
                                6.7,
                                9.1,
                                8.0,
                                8.0
                             };
            int n;
            // Without a material the class falls back to SR, as in RelaxationClass.
            switch (RelaxationClass)
            {
                case RelaxationClassTypeAASHTO.SR:
                    n = 0;
                    break;
                case RelaxationClassTypeAASHTO.LR:
                    n = 1;
                    break;
                case RelaxationClassTypeAASHTO.LRC:
                    if (Material != null && Material.Diameter.IsGreater(15.0e-3, 1e-6))
                    {
                        n = 2;
                    }
                    else
                    {
                        n = 3;
                    }
                    break;
                // Any other class uses the same constants as LRC above 15 mm.
                default:
                    n = 2;
                    break;
            }
            ro1000 = ro[n];
            k1 = kk1[n];
            k2 = kk2[n];
        }

        /// <summary>
        /// Calculates final relaxation.
        /// </summary>
        /// <param name="ratio">Ratio between service stress and ultimate stress.</param>
        /// <returns>[-] relaxation.</returns>
        internal double CalculateFinalRelaxataion(double ratio)
        {
            if (ratio.IsZero(1e-9))
            {
                return 0.0;
            }
            double ro1000;
            double k1, k2;
            GetRelaxationParams(out ro1000, out k1, out k2);
            // relaxation = k1 * ro1000 * e^(k2 * ratio) * 500^(0.75 (1 - ratio)) * 1e-5. For SR at
            // ratio 0.7: 5.39 * 8 * e^4.69 * 500^0.225 * 1e-5 is about 0.18.
            return k1 * ro1000 * Math.Exp(k2 * ratio) * Math.Pow(500, 0.75 * (1 - ratio)) * 0.00001;
        } // CalculateFinalRelaxataion

        /// <summary>
        /// Calculates relative decrease of stress.
        /// </summary>
        /// <param name="ratio">Ratio between service stress and ultimate stress.</param>
        /// <param name="deltat">Time [sec].</param>
        /// <returns>[-] relaxation.</returns>
        internal static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            if (ratio.IsZero(1e-9) || deltat.IsZero(1e-9))
            {
                return 0.0;
            }
            double ret = 1.0;
            // Hours from seconds; the power law is used only up to about 500000 hours, after which
            // the full value 1 is returned.
            if ((deltat / 3600.0 - 500000).IsLesser(1.0, 1.0))
            {
                // Fraction of final relaxation reached after deltat; for example at 1000 hours and
                // ratio 0.7 it is (0.002)^0.225, about 0.25.
                ret = Math.Pow(deltat / 3600.0 / 500000, 0.75 * (1 - ratio));
            }
            return ret;
        } // CalculateRelativeDecreaseOfStress

        #endregion
    }
}
