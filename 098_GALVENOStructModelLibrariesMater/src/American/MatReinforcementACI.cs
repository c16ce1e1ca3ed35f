/*
 * Represents ACI reinforcing steel by adding a yield strength Fy, an ultimate strength Fu, an
 * ultimate strain Epssu and a stress-strain diagram type to the base reinforcement material. The
 * constructor first sets general steel properties and starting ACI values.
 * SetDefaultPropertiesFromCode can then overwrite them with one of four named grades or with user
 * data. Clone copies the four ACI values onto the copy made by the base class.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using CI.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.American
{
    public class MatReinforcementACI : MaterialReinforcement, IMatReinforcementACI
    {
        #region Private Members
        /// <summary>
        /// Starts at the 0.000001 lower limit declared on Fu, while Fy and Epssu start at 0 until
        /// the constructor assigns them.
        /// </summary>
        private double fu = 0.000001d;
        private ReinfDiagramType diagramType = ReinfDiagramType.ConstantAfterYield;
        #endregion Private Members

        #region Constructors
        public MatReinforcementACI()
        {
            // The base constructor has already run, so the values assigned here are the ones a new
            // instance starts with.
            SetMatReinfDefValuesACI();
        }
        #endregion Constructors

        #region IMatReinforcementACI Members

        [Unit(UnitConverterType.AR_Strain)]
        [LimitingValues(ValueLimiting.BiggerOrEqual, 0.000001d)]
        public double Epssu { get; set; }

        [Unit(UnitConverterType.StandardStress)]
        [LimitingValues(ValueLimiting.BiggerOrEqual, 0.000001d)]
        public double Fy { get; set; }

        [Unit(UnitConverterType.StandardStress)]
        [LimitingValues(ValueLimiting.BiggerOrEqual, 0.000001d)]
        public double Fu
        {
            get => fu;
            set => fu = value;
        }

        public ReinfDiagramType DiagramType
        {
            get => diagramType;
            set => diagramType = value;
        }
        #endregion IMatReinforcementACI Members

        #region IClonable Members
        public override object Clone()
        {
            // Relies on base.Clone returning a MatReinforcementACI, since the as cast gives null
            // otherwise and the next line would throw.
            MatReinforcementACI copy = base.Clone() as MatReinforcementACI;

            copy.Epssu = Epssu;
            copy.Fy = Fy;
            copy.Fu = Fu;
            copy.DiagramType = DiagramType;

            return copy;
        }
        #endregion IClonable Members

        #region Protected Members

        protected override void SetDefaultPropertiesFromCode(int position)
        {
            // Reset for every position, including one that matches no case below; such a position
            // leaves Name, Fy, Fu and Epssu unchanged.
            DiagramType = ReinfDiagramType.ConstantAfterYield;

            switch (position)
            {
                // Leaves Fu at whatever value it already holds, resetting only Name, Fy and Epssu.
                case -1: // User data 
                    Name = string.Empty;
                    Fy = Conversions.MPaToSystem(400.0d);
                    Epssu = 0.025;
                    break;
                case 0: // Grade40
                    Name = "Grade 40";
                    Fy = Conversions.MPaToSystem(275.777d);
                    Fu = Conversions.MPaToSystem(413.69d);
                    Epssu = 0.05;
                    break;
                case 1: // Grade50
                    Name = "Grade 50";
                    Fy = Conversions.MPaToSystem(344.721d);
                    Fu = Conversions.MPaToSystem(482.63d);
                    Epssu = 0.05;
                    break;
                case 2: // Grade60
                    Name = "Grade 60";
                    // For example, position 2 gives Fy from 413.665 MPa and Fu from 551.58 MPa,
                    // both passed through MPaToSystem, and Epssu 0.05.
                    Fy = Conversions.MPaToSystem(413.665d);
                    Fu = Conversions.MPaToSystem(551.58d);
                    Epssu = 0.05;
                    break;
                case 3: // Grade75
                    Name = "Grade 75";
                    Fy = Conversions.MPaToSystem(517.081d);
                    Fu = Conversions.MPaToSystem(689.48d);
                    Epssu = 0.05;
                    break;
            }
        }

        #endregion Protected Members

        #region Private Methods

        private void SetMatReinfDefValuesACI()
        {
            // specific weight [kg/m3]
            UnitMass = 7850.0d;

            // Young's modulus [kPa]
            E = Conversions.GPaToSystem(199.938);

            //Poisson's ratio [-]
            Poisson = 0.30d;

            // shear modulus [kPa]
            G = Conversions.GPaToSystem(76.8892);

            //thermal expansion coefficient [m/m.K]
            ThermalExpansion = 0.00001d;

            //thermal specify heat []
            SpecificHeat = 0.6d;

            //thermal conductivity [W/m.K]
            ThermalConductivity = 45.0d;

            // Assigned as raw numbers, without the Conversions call used for E and G above.
            Fy = 5e8d;
            Fu = 5.25e8d;
            Epssu = 0.025d;
            DiagramType = ReinfDiagramType.ConstantAfterYield;
        }

        #endregion Private Methods
    }
}
