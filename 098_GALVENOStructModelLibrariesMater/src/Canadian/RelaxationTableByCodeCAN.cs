using GALVENO.DataModel;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    /// <summary>
    /// RelaxationTableByCodeCAN - tabulka relaxací
    /// </summary>
    public class RelaxationTableByCodeCAN : RelaxationTable, IRelaxationTableCAN {
        #region Constructors and Destructors

        /// <summary>
        /// Inicializuje novou instanci třídy
        /// </summary>
        public RelaxationTableByCodeCAN()
            : base()
        { }

        /// <summary>
        /// Inicializuje novou instanci třídy
        /// </summary>
        /// <param name="material">Nadřazený materiál</param>
        public RelaxationTableByCodeCAN(IMatPrestressSteel material)
            : base(material)
        { }
		#endregion

		#region Public Properties

		/// <summary>
		/// Relaxační třída materiálu
		/// </summary>
		[XmlIgnore]
		public RelaxationClassTypeCAN RelaxationClass
		{
			get {
                // Without a parent material the class falls back to the enum default instead of
                // throwing.
                if (this.Material == null) {
                    return default(RelaxationClassTypeCAN);
                }
                // The class is read from the material, so the setter below ignores assigned
                // values.
                return(this.Material as IMatPrestressSteelCAN).RelaxationClass;
            }

            set {}
		}
        /// <summary>
        /// Ro=1000 - provází se s relaxační třídou
        /// </summary>
        [XmlIgnore]
        public double Ro1000
        {
            get
            {
                double ro1000; double k1; double k2;
                GetRelaxationParams(out ro1000, out k1, out k2);

                // The tabulated value is a percentage; dividing by 100 gives a fraction, e.g. 2.5
                // becomes 0.025.
                return ro1000 / 100.0;
            }

            set {}
        }
        #endregion

        /// <summary>
		/// Výpočet průsaku napětí
		/// </summary>
		/// <param name="stress">Konečné napětí</param>
		/// <returns></returns>
		protected override double GetFinalRelaxation(double stress)
        {
            if (Material == null)
                return 0;

            double RelaxCompareStress = Material.RelaxationComparativeStrength();
            double ratio = stress / RelaxCompareStress;
            // The stress ratio is clamped to 0..1 so the exponential formula is never fed values
            // outside the comparative strength range.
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
            // A ratio above 1 returns a full decrement of 1 rather than clamping, unlike
            // GetFinalRelaxation.
            if (Extension.IsGreater(ratio, 1, 1.0E-10)) return 1;
            if (Extension.IsLesser(ratio, 0, 1.0E-10)) ratio = 0;
            return CalculateRelativeDecreaseOfStress(ratio, deltat);
        }

        internal void GetRelaxationParams(out double ro1000, out double k1, out double k2)
        {
            // Parallel arrays indexed by param: entry 0 is Class1, 1 is Class2, 2 is Class3 with
            // diameter over 15 mm, 3 is Class3 with smaller diameter.
            double[] ro1000Cls = { 8.0, 2.5, 4.0, 6.0 };
            double[] k1Cls = { 5.39, 0.66, 1.98, 1.98 };
            double[] k2Cls = { 6.7, 9.1, 8.0, 8.0 };

            int param;
            // Without a parent material of type IMatPrestressSteelCAN the class falls back to the
            // enum default, as in RelaxationClass.
            var reinf = Material as IMatPrestressSteelCAN;
            switch (reinf != null ? reinf.RelaxationClass : default(RelaxationClassTypeCAN))
            {
                case RelaxationClassTypeCAN.Class1:
                    param = 0; break;
                case RelaxationClassTypeCAN.Class2:
                    param = 1; break;
                case RelaxationClassTypeCAN.Class3:
                    // Diameter is compared in metres; 0.015 means 15 mm with a 1e-6 tolerance.
                    if (Material != null && Material.Diameter.IsGreater(0.015, 1e-6))
                        param = 2;
                    else param = 3;
                    break;
                default:
                    // Unknown classes use the large-diameter Class3 parameters.
                    param = 2; break;
            }

            ro1000 = ro1000Cls[param];
            k1 = k1Cls[param];
            k2 = k2Cls[param];
        }

        /// <summary>
        /// Výpočet průsaku z poměru napětí
        /// </summary>
        /// <param name="ratio">Poměr napětí</param>
        /// <returns>Prúsak</returns>
        internal double CalculateFinalRelaxataion(double ratio)
        {
            //Ratio is zero
            if (ratio.IsZero(1E-9)) return 0;

            double ro1000; double k1; double k2;
            GetRelaxationParams(out ro1000, out k1, out k2);

            // Result is a fraction of stress: k1 * ro1000 * exp(k2 * ratio) * 500^(0.75 * (1 -
            // ratio)) * 1e-5. At ratio 1 the power term is 1, so Class2 gives 0.66 * 2.5 *
            // exp(9.1) * 1e-5, about 0.148.
            return k1 * ro1000 * System.Math.Exp(k2 * ratio) * System.Math.Pow(500, 0.75 * (1.0 - ratio)) * 1.0E-5;
        }

        /// <summary>
        /// Výpočet dekrementu pro 
        /// </summary>
        /// <param name="ratio">poměr</param>
        /// <param name="deltat">Čas od zatížení</param>
        /// <returns>Dekrement</returns>
        internal static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            //Ratio or difference of time is zero
            if (ratio.IsZero(1E-9) || deltat.IsZero(1E-9)) return 0;

            double ratioRelax = 1;
            // Time is converted to hours and compared with 500000 h; from about that point on the
            // decrement stays at 1.
            if ((deltat / 3600.0 - 500000.0).IsLesser(1.0, 1.0))
                ratioRelax = System.Math.Pow(deltat / 3600.0 / 500000.0, 0.75 * (1.0 - ratio));

            return ratioRelax;
        }
    }
}
