/*
 * Two dimensionless types fill the inherited unit list with the same four scalings of a plain
 * ratio and preselect the unscaled one; they differ only in Decimals.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class CoefficientUnit : UnitItemBase
	{
		public CoefficientUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("-", 1.0));
			// Each factor multiplies the base ratio: 0.05 shows as 5 %, 50 ‰ or 500 in 1e-4.
			AvailableUnits.Add(new BasicUnit("%", 100));
			AvailableUnits.Add(new BasicUnit("‰", 1000));
			AvailableUnits.Add(new BasicUnit("1e-4", 10000));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
	public class RelativeHumidityUnit : UnitItemBase
	{
		public RelativeHumidityUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("-", 1.0));
			AvailableUnits.Add(new BasicUnit("%", 100));
			AvailableUnits.Add(new BasicUnit("‰", 1000));
			AvailableUnits.Add(new BasicUnit("1e-4", 10000));

			Decimals = 1;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
