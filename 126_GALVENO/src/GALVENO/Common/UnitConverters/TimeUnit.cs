/*
 * Time is offered in seconds, minutes, hours and days with seconds preselected and Decimals 0;
 * 7200 s shows as 120 min. or 2 h.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class TimeUnit : UnitItemBase
	{
		public TimeUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("s", 1.0));
			AvailableUnits.Add(new BasicUnit("min.", 1.0/60.0));
			AvailableUnits.Add(new BasicUnit("h", 1.0/3600.0));
			AvailableUnits.Add(new BasicUnit("d", 1.0 / 86400.0));

			Decimals = 0;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
