/*
 * Heat transfer coefficient offers only W/m^2 K, at factor 1 with superscript display markup, so
 * that single entry is also the preselected one.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class HeatTransferCoefficientUnit : UnitItemBase
	{
		public HeatTransferCoefficientUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("W/m^2 K", 1.0, "W/m<sup>2</sup> K"));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
