/*
 * Sway inclination is a plain ratio shown either per mille as mm/m or unscaled as in/in, and the
 * preselected first entry is the scaled mm/m.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class SwayInclinationUnit : UnitItemBase
	{
		public SwayInclinationUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("mm/m", 1000.0) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("in/in", 1.0) { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
