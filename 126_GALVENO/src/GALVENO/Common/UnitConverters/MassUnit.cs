/*
 * Mass is offered in kilograms, tonnes and pounds mass, tagged Metric or Imperial, with kilograms
 * preselected; 1000 kg shows as 1 t or about 2204.62 lbm.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class MassUnit : UnitItemBase
	{
		public MassUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("kg", 1.0) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("t", 0.001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("lbm", 2.2046226218487757) { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
