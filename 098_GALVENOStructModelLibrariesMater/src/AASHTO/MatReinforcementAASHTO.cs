/*
 * Holds AASHTO reinforcing steel properties on top of the shared reinforcement material: yield and
 * ultimate stress in Pa, an ultimate strain and a stress-strain diagram type. The constructor
 * fills steel defaults, including E and G. SetDefaultPropertiesFromCode then overwrites name,
 * strengths and strain for a chosen grade position. Strengths are ksi values converted to pascals
 * and rounded to whole multiples of 100000 Pa. Clone copies the four grade values onto the copy
 * made by the base class.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    public class MatReinforcementAASHTO : MaterialReinforcement
        , IMatReinforcementAASHTO
    {
        #region constructors a destructors

        /// <summary>
        /// Runs after the base constructor, so these defaults replace any values the base assigned
        /// to the same properties.
        /// </summary>
        public MatReinforcementAASHTO()
        {
            SetMatReinfDefValuesAASHTO();
        }
        #endregion
        #region properties

        [Unit(UnitConverterType.Strain)]
        [LimitingValues(ValueLimiting.Minimum, 1.0E-06D)]
        public double Epssu
        {
            get { return epssu; }
            set { epssu = value; }
        } // Epssu

        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1.0E-06D)]
        public double Fy
        {
            get { return fy; }
            set { fy = value; }
        }// Fy

        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1.0E-06D)]
        public double Fu
        {
            get { return fu; }
            set { fu = value; }
        }// Fu

        /// <summary>
        /// Static = 0, Dynamic = 1
        /// </summary>
        public ReinfDiagramType DiagramType
        {
            get { return diagramType; }
            set { diagramType = value; }
        }// DiagramType


        #endregion
        #region methods

        /// <summary>
        /// Make clon of this item.
        /// </summary>
        /// <returns>Clone of ModelItem.</returns>
        public override object Clone()
        {
            // The base clone must be a MatReinforcementAASHTO; otherwise dup is null and the next
            // line throws NullReferenceException.
            MatReinforcementAASHTO dup = base.Clone() as MatReinforcementAASHTO;
            dup.Epssu = this.Epssu;
            dup.fy = this.fy;
            dup.Fu = this.Fu;
            dup.DiagramType = this.DiagramType;
            return dup;
        } // Clone

        /// <summary>
        /// Sets a material to default by a position in a list of materials.
        /// </summary>
        /// <param name="position">Position in a material list.</param>
        protected override void SetDefaultPropertiesFromCode(int position)
        {
            // DiagramType becomes Dynamic for every position, including positions that match no
            // case and so keep all their other values.
            DiagramType = ReinfDiagramType.Dynamic;
            switch (position)
            {
                default:
                    break;
                // Position -1 gives an unnamed material with Grade 40 strengths, but its Epssu is
                // 0.025, half the 0.05 used by the named grades.
                case -1:
                    Name = String.Empty;
                    // Dividing by 100000, rounding and multiplying back snaps the pascal value to
                    // a multiple of 100000; a converted value of 275790291 becomes 2757.90, rounds
                    // to 2758 and is stored as 275800000.
                    Fy = Math.Round(Conversions.KsiToPascal(40) / 100000) * 100000;
                    Fu = Math.Round(Conversions.KsiToPascal(60) / 100000) * 100000;
                    Epssu = 0.025;
                    break;
                case 0:
                    Name = "Grade 40";
                    Fy = Math.Round(Conversions.KsiToPascal(40) / 100000) * 100000;
                    Fu = Math.Round(Conversions.KsiToPascal(60) / 100000) * 100000;
                    Epssu = 0.05;
                    break;
                case 1:
                    Name = "Grade 60";
                    Fy = Math.Round(Conversions.KsiToPascal(60) / 100000) * 100000;
                    Fu = Math.Round(Conversions.KsiToPascal(80) / 100000) * 100000;
                    Epssu = 0.05;
                    break;
                case 2:
                    Name = "Grade 75";
                    Fy = Math.Round(Conversions.KsiToPascal(75) / 100000) * 100000;
                    Fu = Math.Round(Conversions.KsiToPascal(100) / 100000) * 100000;
                    Epssu = 0.05;
                    break;
                case 3:
                    Name = "Grade 80";
                    Fy = Math.Round(Conversions.KsiToPascal(80) / 100000) * 100000;
                    Fu = Math.Round(Conversions.KsiToPascal(100) / 100000) * 100000;
                    Epssu = 0.05;
                    break;
                case 4:
                    Name = "Grade 100";
                    Fy = Math.Round(Conversions.KsiToPascal(100) / 100000) * 100000;
                    Fu = Math.Round(Conversions.KsiToPascal(115) / 100000) * 100000;
                    Epssu = 0.05;
                    break;
            }
        } // SetDefaultPropertiesFromCode

        private void SetMatReinfDefValuesAASHTO()
        {
            UnitMass = 7850;
            // E is rounded the same way as the strengths, so G below is derived from the rounded
            // E.
            E = Math.Round(Conversions.KsiToPascal(29000) / 100000) * 100000;
            Poisson = 0.3;
            // Isotropic relation G = E / (2(1 + Poisson)); with Poisson 0.3 this is E / 2.6, so
            // this line must run after E and Poisson are set.
            G = E / (2 * (1 + Poisson));
            ThermalExpansion = 0.00001;
            SpecificHeat = 0.6;
            ThermalConductivity = 45;
            // These starting strengths and this strain match position 0 in
            // SetDefaultPropertiesFromCode.
            Fy = Math.Round(Conversions.KsiToPascal(40) / 100000) * 100000;
            Fu = Math.Round(Conversions.KsiToPascal(60) / 100000) * 100000;
            Epssu = 0.05;
            DiagramType = ReinfDiagramType.Dynamic;
        } // SetMatReinfDefValuesAASHTO

        #endregion
	    #region private fields

	    private double fy;
	    private double epssu;
	    /// <summary>
	    /// fu starts at the 1E-06 minimum named on Fu, while fy and epssu start at zero; the
	    /// constructor overwrites all three.
	    /// </summary>
	    private double fu = 1E-06D;
	    private ReinfDiagramType diagramType = ReinfDiagramType.Dynamic;

	    #endregion
    }
}
