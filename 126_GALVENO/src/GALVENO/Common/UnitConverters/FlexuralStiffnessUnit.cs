/*
 * Flexural stiffness is offered in Nm2, kNm2 and MNm2, each factor a power of 1000 below the base,
 * with Nm2 preselected; no entry is tagged Metric or Imperial.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class FlexuralStiffnessUnit : UnitItemBase
	{
		public FlexuralStiffnessUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("Nm2", 1.0, "Nm<sup>2</sup>"));
			AvailableUnits.Add(new BasicUnit("kNm2", 0.001, "kNm<sup>2</sup>"));
			AvailableUnits.Add(new BasicUnit("MNm2", 0.000001, "MNm<sup>2</sup>"));

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
