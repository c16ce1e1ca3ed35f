/*
 * Pressure is offered in six Metric and two Imperial units with pascals first and preselected;
 * factors convert from Pa, so several names share one factor.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class PressUnit : UnitItemBase
	{
		public PressUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("Pa", 1.0) { UnitTypeGroup = UnitSystem.Metric });
			// 1000.0 / 1000000.0 is 0.001, so 1000 Pa shows as 1 kPa; MPa, N/mm2 and MN/m2 all use
			// 1e-6 and N/m2 uses Pa's factor 1.
			AvailableUnits.Add(new BasicUnit("kPa", 1000.0 / 1000000.0) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("MPa", (1.0 / 1000000.0)) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("N/mm2", (1.0 / 1000000.0), "N/mm<sup>2</sup>") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("N/m2", 1, "N/m<sup>2</sup>") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("MN/m2", 0.000001, "MN/m<sup>2</sup>") { UnitTypeGroup = UnitSystem.Metric });

			// 1 MPa is about 145.04 psi or 0.145 ksi.
			AvailableUnits.Add(new BasicUnit("psi", 0.00014503769999999998) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("ksi", 1.450377e-07) { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
