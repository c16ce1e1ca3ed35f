/*
 * Moment is offered in four Metric and three Imperial units with Nm first and preselected; every
 * factor gives how many of the unit equal one Nm.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class MomentUnit : UnitItemBase
	{
		public MomentUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("Nm", 1.0) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("kNm", 0.001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("MNm", 0.000001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("daNm", 0.1) { UnitTypeGroup = UnitSystem.Metric });

			// 1 Nm is about 0.7376 lbf.ft, so 1000 Nm is about 0.7376 kip.ft and, at 12 in per ft,
			// about 8.85 kip.in.
			AvailableUnits.Add(new BasicUnit("lbf.ft", 0.737561033) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("kip.ft", 0.0007375621211697) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("kip.in", 0.008850745454036) { UnitTypeGroup = UnitSystem.Imperial });


			//http://en.wikipedia.org/wiki/Foot-pound_%28energy%29#Conversions
			// 1 lbf.ft = 1.3558179483314 Nm

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
