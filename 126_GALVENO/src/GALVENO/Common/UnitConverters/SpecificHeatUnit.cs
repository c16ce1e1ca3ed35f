/*
 * Specific heat is offered in J/(kg.K) and kJ/(kg.K), preselecting the former; 500 J/(kg.K) shows
 * as 0.5 kJ/(kg.K). Neither unit is tagged Metric or Imperial.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class SpecificHeatUnit : UnitItemBase
	{
		public SpecificHeatUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("J/(kg.K)", 1.0)); // www.physics.hku.hk/curriculum/attachments/Specific_Heats_Lab_Experiment.pdf; specific heat capacity of steel: 500 to 580 (J/(kg.K))
			AvailableUnits.Add(new BasicUnit("kJ/(kg.K)", 0.001));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
