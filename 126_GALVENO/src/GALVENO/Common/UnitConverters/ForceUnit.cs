/*
 * Force gets four Metric units scaled from newtons and three units tagged Imperial, with newtons
 * preselected as the first entry.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class ForceUnit : UnitItemBase
	{
		public ForceUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("N", 1) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("kN", 0.001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("MN", 0.000001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("daN", 0.1) { UnitTypeGroup = UnitSystem.Metric });

			// The factor is how many of the unit make one newton: 1 N is about 0.102 kp and 0.2248
			// lbf, and 1000 N is 0.2248 kip.
			AvailableUnits.Add(new BasicUnit("kp",
				0.10197162129779283) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("lbf",
				0.22480892365533914) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("kip", 0.000224809)
			{ UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
