/*
 * Thermal conductivity offers only W/(m.K), at factor 1 and without a Metric or Imperial tag, so
 * that single entry is also the preselected one.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class ThermalConductivityUnit : UnitItemBase
	{
		public ThermalConductivityUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("W/(m.K)", 1.0)); // http://www.engineeringtoolbox.com/thermal-conductivity-metals-d_858.html; for 20 degC lambda(Steel) = 45 to 90 (W/(m.K)) 

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
