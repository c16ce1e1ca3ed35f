using System;
using GALVENO.DataModel;
using GALVENO.Common.UnitConverters;
using static GALVENO.Extension;
using GALVENO.Mathematics;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D;


namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    /// <summary>
    /// @ru{
    /// Класс описывает материал - бетон.
    /// Класс является наследником класса @see{IModelItem}.
    /// Класс реализует интерфейс IComparable для сравнения элементов модели при сортировке.
    /// } 
    /// @en{
    /// The class is the descendant of the class @see{IModelItem}.
    /// Class implements IComparable interface to compare model elements when sorting.
    /// }     
    /// </summary>
    public class MatConcreteAASHTO : MaterialConcrete, IMatConcreteAASHTO
    {
        #region Fields

        private int version = (int)Version.Current;

        #endregion // Fields

        #region Properties
        /// <summary>
        /// @ru{Вычисление зависимых величин}
        /// @en{Calculate dependent values} 
        /// </summary>
        public bool CalculateDependentValues { get; set; }

        private enum Version
        {
            ver0 = 0,
            Current = 1
        }

        private double fc;

        public double F_c
        {
            get { return fc; }
            set
            {
                fc = value;
                CalculateValues();
            }
        }

        public double Fcc
        {
            // The confined strength is fixed at 1.25 times f'c, so 27.6 MPa gives 34.5 MPa.
            get { return 1.25 * fc; }
        }

        public double Fct
        {
            // The tensile strength is 0.213·√f'c with f'c in ksi; 4 ksi gives 0.426 ksi, and the
            // result is returned in pascals.
            get { return Conversions.KsiToPascal(0.213 * Math.Sqrt(Conversions.PascalToKsi(fc))); }
        }

        private double eps0;

        public double Eps_0
        {
            get { return eps0; }
            set { eps0 = value; }
        }

        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Min, 0.000001)]
        public override double G
        {
            get
            {
                return E / (2 * (1 + base.Poisson));
            }

        }

        #endregion // Properties


        #region Methods

        /// <summary>
        /// @ru{Рассчитывает значения материала на основании его класса}
        /// @en{Calculates values of the material based on its class} 
        /// </summary>
        private void CalculateValues()
        {
            // Strength and unit weight are converted to ksi and kip per cubic foot because the
            // modulus formulas below are empirical in those units.
            double f_c = Conversions.PascalToKsi(fc);
            double meterInFoot = Conversions.MeterToFoot(1);
            double KgInPound = Conversions.KilogramToPounds(1);
            // Density in kg/m³ becomes lb/ft³ and then kcf through the 0.001 factor; for example
            // 2400 kg/m³ gives about 149.8 lb/ft³, or 0.150 kcf.
            double y_w = UnitMass * KgInPound / Math.Pow(meterInFoot, 3) * 0.001;
            double E;
            // Input: Fc1 and 3y in Ksi				
            if (f_c.IsLesser(10, 0.01))
                E = 33 * Math.Pow(y_w, 1.5) * Math.Sqrt(f_c) * 1000;
            else
                E = 120 * Math.Pow(y_w, 2) * Math.Pow(f_c, 0.33) * 1000;

            // The modulus is computed in ksi and stored in pascals, like every other strength on
            // this class.
            this.E = Conversions.KsiToPascal(E);
            // The shear modulus follows from E and Poisson's ratio; with a ratio of 0.2 it equals
            // E / 2.4.
            G = this.E / (2 * (1 + base.Poisson));

        }

        protected override void SetDefaultPropertiesFromCode(int position)
        {
            // The default strength is 2.7578e7 Pa, which is 4 ksi.
            F_c = 2.7578e+07;
        }

        #endregion // Methods

        public override void OnStore()
        {
            // Stamping the current version on store means a saved item is always marked with the
            // latest layout.
            version = (int)Version.Current; ;
        }

        protected override double GetMinTimeFromConcreteStrengthImpl(bool highStrength)
        {
            // NaN means this material gives no minimum time for its strength.
            return double.NaN;
        }

        protected override double GetFcImpl()
        {
            return F_c;   
        }

        protected override bool TestItselfImpl(double age, bool test3days, 
                                               INonConformityInSection nonConformityInSection, 
                                               INonConformity nonConformity_1st, 
                                               INonConformity nonConformity_2nd)
        {
            return false;
        }
    }
}
