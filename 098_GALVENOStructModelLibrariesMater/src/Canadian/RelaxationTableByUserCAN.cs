/*
 * Relaxation data for prestressing steel given by the user as one Ro1000 value and a relaxation
 * class. A stress is turned into a ratio of the material's comparative strength. The final
 * relaxation per unit stress uses the user's Ro1000 with k1 and k2 taken from the class table, and
 * is capped at 0.5. The time factor follows a power law below about 500,000 hours and is 1 beyond
 * that.
 */
using GALVENO.DataModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    /// <summary>
    /// RelaxationTableByUserCAN - tabulka relaxací
    /// </summary>
    public class RelaxationTableByUserCAN : RelaxationTable, IRelaxationTableCAN
    {
        #region Private Fields

        /// <summary>
        /// Ro=1000/100
        /// </summary>
        private double ro1000;

        /// <summary>
		/// Relaxační třída
		/// </summary>
		private RelaxationClassTypeCAN relaxationClass;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Inicializuje novou instanci třídy
        /// </summary>
        public RelaxationTableByUserCAN()
            : base()
        { }

        /// <summary>
        /// Inicializuje novou instanci třídy
        /// </summary>
        /// <param name="material">Nadřazený materiál</param>
        public RelaxationTableByUserCAN(IMatPrestressSteel material)
            : base(material)
        { }
		#endregion

		#region Public Properties

		/// <summary>
		/// Relaxační třída materiálu
		/// </summary>
		public RelaxationClassTypeCAN RelaxationClass
		{
			// Picks k1 and k2 in the formula; Ro1000 itself always comes from the user value.
			get { return relaxationClass; }

			set
				{
					// Modify is called only when the class actually changes.
					if (relaxationClass != value)
					{
						relaxationClass = value;
						this.Modify();
					}
				}
		}
        /// <summary>
        /// Stored as a fraction and multiplied by 100 in the formula, so 0.025 acts as 2.5. It is
        /// excluded from XML here and written through Ro1000Value instead.
        /// </summary>
        [XmlIgnore]
        [LimitingValues(0.0, 0.2)]
        public double Ro1000
        {
            get { return this.ro1000; }

            set
                {
                    // Modify is called only on a real change.
                    if (ro1000 != value)
                    {
                        ro1000 = value;
                        this.Modify();
                    }
                }
        }

        /// <summary>
        /// Serialized under the element name Ro1000. Its setter writes the field without calling
        /// Modify.
        /// </summary>
        [XmlElement(ElementName = "Ro1000")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public double Ro1000Value
        {
            get
            {
                return ro1000;
            }
            set
            {
                ro1000 = value;
            }
        }

        #endregion

        #region Overrided methods -Slot Methods
        /// <summary>
		/// Výpočet průsaku napětí
		/// </summary>
		/// <param name="stress">Konečné napětí</param>
		/// <returns></returns>
		protected override double GetFinalRelaxation(double stress)
        {
            // The ratio to the comparative strength is clamped to 0..1, and the per-unit result is
            // scaled back by the stress.
            if (Material == null)
                return 0;

            double RelaxCompareStress = Material.RelaxationComparativeStrength();
            double ratio = stress / RelaxCompareStress;
            if (Extension.IsGreater(ratio, 1, 1.0E-10)) ratio = 1;
            if (Extension.IsLesser(ratio, 0, 1.0E-10)) ratio = 0;
            return this.CalculateFinalRelaxataion(ratio) * stress;
        }

        /// <summary>
        /// Výpočet dekrementu pro daný čas a napětí
        /// </summary>
        /// <param name="stress">Napětí</param>
        /// <param name="deltat">Sekund - čas od počátku porušení</param>
        /// <returns>Dekrement</returns>
        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            if (Material == null)
                return 0;

            double RelaxCompareStress = Material.RelaxationComparativeStrength();
            double ratio = stress / RelaxCompareStress;
            // A ratio above 1 returns 1 at once rather than being clamped.
            if (Extension.IsGreater(ratio, 1, 1.0E-10)) return 1;
            if (Extension.IsLesser(ratio, 0, 1.0E-10)) ratio = 0;
            return CalculateRelativeDecreaseOfStress(ratio, deltat);
        }
        #endregion
        #region private methods
        
        /// <summary>
		/// Parametry k1 k2 pro konkretní třídu relaxace
		/// </summary>
		/// <param name="relaxationClass">Třída relaxace</param>
		/// <param name="ro1000">Ro1000</param>
		/// <param name="k1">k1</param>
		/// <param name="k2">k2</param>
		private void GetRelaxationParamsByClass(RelaxationClassTypeCAN relaxationClass, out double ro1000, out double k1, out double k2)
        {
            // Columns are picked by param: 0 for Class1, 1 for Class2, 2 or 3 for Class3 depending
            // on diameter, and 2 for any other class value.
            double[] ro1000Cls = { 8.0, 2.5, 4.0, 6.0 };
            double[] k1Cls = { 5.39, 0.66, 1.98, 1.98 };
            double[] k2Cls = { 6.7, 9.1, 8.0, 8.0 };

            int param;
            switch (relaxationClass)
            {
                case RelaxationClassTypeCAN.Class1:
                    param = 0; break;
                case RelaxationClassTypeCAN.Class2:
                    param = 1; break;
                case RelaxationClassTypeCAN.Class3:
                    // Class3 takes column 2 when the diameter is above 0.015 within 1e-6. It takes
                    // column 3 otherwise, including when there is no material.
                    if (Material != null && Material.Diameter.IsGreater(0.015, 1e-6))
                        param = 2;
                    else param = 3;
                    break;
                default:
                    param = 2; break;
            }

            ro1000 = ro1000Cls[param];
            k1 = k1Cls[param];
            k2 = k2Cls[param];
        }

        /// <summary>
		/// Detekce relaxační třídy
		/// </summary>
		/// <param name="r1000">Ro1000</param>
		/// <returns>Relaxační třída</returns>
		private RelaxationClassTypeCAN DetermineRelexationClassByRo1000(double r1000)
        {
            double trshldR1000 = 7;
            double trshldR1000S = 5;
            if (Material != null && Material.Diameter.IsGreater(0.015, 1e-6))
            {
                trshldR1000 = 6;
                trshldR1000S = 3.25;
            }

            r1000 *= 100;

            if (r1000.IsGreaterOrEqual(trshldR1000, 1e-10))
                return RelaxationClassTypeCAN.Class1;
            if (r1000.IsLesser(trshldR1000S, 1e-10))
                return RelaxationClassTypeCAN.Class2;

            return RelaxationClassTypeCAN.Class3;
        }

        /// <summary>
        /// Výpočet průsaku z poměru napětí
        /// </summary>
        /// <param name="ratio">Poměr napětí</param>
        /// <returns>Prúsak</returns>
        private double CalculateFinalRelaxataion(double ratio)
        {
            //Ratio is zero
            if (ratio.IsZero(1E-9)) return 0;

            // Only k1 and k2 are used from the class; the class's own ro1000 value is replaced by
            // the user's.
            double ro1000Cls; double k1Cls; double k2Cls;
            GetRelaxationParamsByClass(relaxationClass, out ro1000Cls, out k1Cls, out k2Cls);

            // At ratio 1, Pow(500, 0) is 1. With Class2 (k1 0.66, k2 9.1) and Ro1000 0.025, the
            // result is 0.66 * 2.5 * exp(9.1) * 1e-5, about 0.148, which is below the 0.5 cap.
            return System.Math.Min( k1Cls * (ro1000 * 100.0) * System.Math.Exp(k2Cls * ratio) * System.Math.Pow(500, 0.75 * (1.0 - ratio)) * 1.0E-5, 0.5);
        }

        /// <summary>
        /// Výpočet dekrementu pro 
        /// </summary>
        /// <param name="ratio">poměr</param>
        /// <param name="deltat">Čas od zatížení</param>
        /// <returns>Dekrement</returns>
        private static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            //Ratio or difference of time is zero
            if (ratio.IsZero(1E-9) || deltat.IsZero(1E-9)) return 0;

            // The factor stays 1 at or beyond about 500,000 hours. Below that it is (hours /
            // 500000) to the power 0.75 * (1 - ratio). For example, 1000 hours at ratio 0.7 gives
            // 0.002 to the power 0.225, about 0.247. At ratio 1 the exponent is 0, so the factor
            // is 1 for any positive time.
            double ratioRelax = 1;
            if ((deltat / 3600.0 - 500000.0).IsLesser(1.0, 1))
                ratioRelax = System.Math.Pow(deltat / 3600.0 / 500000.0, 0.75 * (1.0 - ratio));

            return ratioRelax;
        }
        #endregion
    }
}
