/*
 * Temperature uses kelvin as base and gives each other unit a from-kelvin and a to-kelvin
 * function, since offsets rule out one factor; °C is preselected.
 */
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class TemperatureUnit : UnitItemBase
	{
		public TemperatureUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("K", 1.0));
			AvailableUnits.Add(new BasicUnitExt("°C", x => x - 273.15, x => x + 273.15));
			AvailableUnits.Add(new BasicUnitExt("°F", x => (x - 273.15) * 9 / 5 + 32, x => (x - 32) * 5 / 9 + 273.15));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits[1];
		}
	}
}
