/*
 * Surface area per metre of profile is offered in four metric units and two units tagged Imperial,
 * all scaled from m2/m, with m2/m preselected.
 */
using System;
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class ProfileSurfaceUnit : UnitItemBase
	{
		public ProfileSurfaceUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("m2/m", 1, "m<sup>2</sup>/m") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("dm2/m", 100, "dm<sup>2</sup>/m") { UnitTypeGroup = UnitSystem.Metric });
			// Factors are square-length ratios: 1 m2/m is 100 dm2/m, 10000 cm2/m and 1000000
			// mm2/m, written as products of 100.
			AvailableUnits.Add(new BasicUnit("cm2/m", 100 * 100, "cm<sup>2</sup>/m") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("mm2/m", 100 * 100 * 100, "mm<sup>2</sup>/m") { UnitTypeGroup = UnitSystem.Metric });
			// Squaring inches and feet per metre gives about 1550.0 and 10.764 per m2.
			AvailableUnits.Add(new BasicUnit("in2", Math.Pow(39.37007874015748, 2), "in<sup>2</sup>") { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("ft2", Math.Pow(3.280839895013123, 2), "ft<sup>2</sup>") { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
