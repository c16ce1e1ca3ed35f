/*
 * Two static methods build fixed lists of unit kinds, one for steel and one named DRDesign, each
 * returning a new List so callers may change it without affecting other callers.
 */
using GALVENO.Units;
using System.Collections.Generic;

namespace GALVENO.Common.UnitConverters
{
	public class UnitsEnumFilterFactory
	{
		/// <summary>
		/// Eighteen kinds; six appear only here: the axial, horizontal and angular deformations and
		/// the horizontal, relative horizontal and relative axial forces.
		/// </summary>
		public static IList<UnitsEnum> CreateFilterForSteel()
		{
			return new List<UnitsEnum>()
			{
				UnitsEnum.CsForce,
				UnitsEnum.CsFlexuralStiffness,
				UnitsEnum.CsTemperature,
				UnitsEnum.CsAngle,
				UnitsEnum.CsAxialDeformation,
				UnitsEnum.CsLength,
				UnitsEnum.CsMoment,
				UnitsEnum.CsHeatTransferCoefficient,
				UnitsEnum.CsForcePerUnitLength,
				UnitsEnum.CsPress,
				UnitsEnum.CsTime,
				UnitsEnum.CsRelativeHorizontalForce,
				UnitsEnum.CsMass,
				UnitsEnum.CsHorizontalDeformation,
				UnitsEnum.CsAngularDeformation,
				UnitsEnum.CsHorizontalForce,
				UnitsEnum.CsTranslationalStiffness,
				UnitsEnum.CsRelativeAxialForce,
			};
		}

		/// <summary>
		/// Nineteen kinds, sharing twelve with the steel list and adding coefficient, density,
		/// FlexuralStiffnessT, relative humidity, thermal conductivity, rotational stiffness and
		/// specific heat.
		/// </summary>
		public static IList<UnitsEnum> CreateFilterForDRDesign()
		{
			return new List<UnitsEnum>()
			{
				UnitsEnum.CsLength,
				UnitsEnum.CsAngle,
				UnitsEnum.CsForce,
				UnitsEnum.CsMoment,
				UnitsEnum.CsPress,
				UnitsEnum.CsMass,
				UnitsEnum.CsTemperature,
				UnitsEnum.CsFlexuralStiffness,
				UnitsEnum.CsForcePerUnitLength,
				UnitsEnum.CsTranslationalStiffness,
				UnitsEnum.CsCoefficient,
				UnitsEnum.CsTime,
				UnitsEnum.CsDensity,
				UnitsEnum.CsFlexuralStiffnessT,
				UnitsEnum.CsRelativeHumidity,
				UnitsEnum.CsThermalConductivity,
				UnitsEnum.CsHeatTransferCoefficient,
				UnitsEnum.CsRotationalStiffness,
				UnitsEnum.CsSpecificHeat
			};
		}
	}
}
