/*
 * Density is offered in kg/m3 as the base unit plus two Imperial spellings of pounds per cubic
 * foot, and kg/m3 is preselected.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class DensityUnit : UnitItemBase
	{
		public DensityUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("kg/m3", 1.0, "kg/m<sup>3</sup>") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("lb/cu ft", 0.06242796058, "lb/ft<sup>3</sup>") { UnitTypeGroup = UnitSystem.Imperial });
			// Same factor as lb/cu ft, so both show 1000 kg/m3 as about 62.43.
			AvailableUnits.Add(new BasicUnit("pcf", 0.06242796058) { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
