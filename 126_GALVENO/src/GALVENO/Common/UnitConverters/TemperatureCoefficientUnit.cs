/*
 * A coefficient per kelvin is offered unscaled, per millionth, or per Fahrenheit degree; 12e-6 /K
 * shows as 12 in 1e-6/K and about 6.67e-6 per °F.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class TemperatureCoefficientUnit : UnitItemBase
	{
		public TemperatureCoefficientUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("-/K", 1.0));
			AvailableUnits.Add(new BasicUnit("1e-6/K", 1e6));
			AvailableUnits.Add(new BasicUnit("-/°F", 1.0 / 1.8));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
