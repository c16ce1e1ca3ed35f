using System;
using System.Diagnostics;
using System.Xml.Serialization;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
	/// <summary>
	/// Relaxation from a user-given class and 1000-hour value; the class constants come from the
	/// same four-entry tables as the code formula.
	/// </summary>
	public class RelaxationTableByUserAASHTO : RelaxationTable, IRelaxationTableAASHTO
    {
        #region constructors a destructors

        public RelaxationTableByUserAASHTO()
            : base()
        { }

        public RelaxationTableByUserAASHTO(IMatPrestressSteel material)
            : base(material)
        { }

        #endregion

        #region properties

        public RelaxationClassTypeAASHTO RelaxationClass
        {
            get { return relaxationClass; }
            set 
            {
                if (relaxationClass != value)
                {
                    relaxationClass = value;
                    Modify();
                }
            }
        }// RelaxationClass

        /// <summary>
        /// This property is overriding base class (IRelaxationTable) property which has different name on serialize.
        /// </summary>
        [XmlIgnore]
        [LimitingValues(0.0, 0.2)]
        public double Ro1000
        {
            get { return ro1000; }
            set
            {
                if (ro1000 != value)
                {
                    ro1000 = value;
                    Modify();
                }
            }
        }// Ro1000 

        /// <summary>
        /// This property is overriding base class (IRelaxationTable) property which has different name on serialize.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [XmlElement(ElementName = "Ro1000")]
        public double Ro1000Value
        {
            // Serialised under the name Ro1000 without calling Modify, so loading does not mark
            // the item changed.
            get { return ro1000; }
            set { ro1000 = value; }
        }// Ro1000 


        #endregion
        #region protected methods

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

            double ult = base.Material.RelaxationComparativeStrength();
            double ration = stress / ult;
            if (ration.IsGreater(1, 1e-10))
                ration = 1;
            if (ration.IsLesser(0, 1e-10))
                ration = 0;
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
            if (ration.IsGreater(1, 1e-10))
                return 1;
            if (ration.IsLesser(0, 1e-10))
                ration = 0;
            return CalculateRelativeDecreaseOfStress(ration, deltat);
        } // RelativeDecreaseOfStress

        #endregion
        private void GetRelaxationParamsByClass(RelaxationClassTypeAASHTO relaxationClass, out double ro1000, out double k1, out double k2)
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
            switch (relaxationClass)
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
                default:
                    n = 2;
                    break;
            }
            ro1000 = ro[n];
            k1 = kk1[n];
            k2 = kk2[n];
        }

        private RelaxationClassTypeAASHTO DetermineRelexationClassByRo1000(double r1000)
        {
            // Limits in percent: at or above max gives SR, below min gives LR, anything between
            // gives LRC; strands over 15 mm use 6.0 and 3.25 instead of 7.0 and 5.0.
            double max = 7.0;
	        double min = 5.0;
            if (Material != null && Material.Diameter.IsGreater(15.0e-3, 1e-6))
            {
                max = 6.0;
                min = 3.25;
            }
            // The stored value is a fraction, so it is turned to percent before the comparison.
            r1000 = r1000 * 100;
	        if (r1000.IsGreaterOrEqual(max, 1e-10))
		        return RelaxationClassTypeAASHTO.SR;
	        if (r1000.IsLesser(min,1e-10))
		        return RelaxationClassTypeAASHTO.LR;
	        return RelaxationClassTypeAASHTO.LRC;
        }

        #region private methods

        /// <summary>
        /// Calculates final relaxation.
        /// </summary>
        /// <param name="ratio">Ratio between service stress and ultimate stress.</param>
        /// <returns>[-] relaxation.</returns>
        private double CalculateFinalRelaxataion(double ratio)
        {
            if (ratio.IsZero(1e-9))
            {
                return 0.0;
            }
            double ro1000;
            double k1, k2;
            // Only k1 and k2 from the class are used; the user value replaces the class ro1000.
            GetRelaxationParamsByClass(relaxationClass, out ro1000, out k1, out k2);
            // The result is capped at 0.5, so at most half the stress can relax.
            return Math.Min(k1 * (this.ro1000 * 100.0) * Math.Exp(k2 * ratio) * Math.Pow(500, 0.75 * (1 - ratio)) * 0.00001, 0.5);
        } 

        /// <summary>
        /// Calculates relative decrease of stress.
        /// </summary>
        /// <param name="ratio">Ratio between service stress and ultimate stress.</param>
        /// <param name="deltat">Time [sec].</param>
        /// <returns>[-] relaxation.</returns>
        private static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            if (ratio.IsZero(1e-9) || deltat.IsZero(1e-9))
            {
                return 0.0;
            }
            double ret = 1.0;
            // Same time law as the code formula: power growth up to about 500000 hours, then 1.
            if ((deltat / 3600.0 - 500000).IsLesser(1.0, 1.0))
            {
                ret = Math.Pow(deltat / 3600.0 / 500000, 0.75 * (1 - ratio));
            }
            return ret;
        }

        #endregion
        #region private fields

        private double ro1000;
        private RelaxationClassTypeAASHTO relaxationClass;

        #endregion
    }
}
