using System.Linq;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Base unit is newton per metre (line loads, translational stiffness).
	/// </summary>
	public class ForcePerLengthUnit : UnitItemBase
	{
		public ForcePerLengthUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("N/m", 1) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("kN/m", 0.001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("N/mm", 0.001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("MN/m", 0.000001) { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("lbf/ft", 0.0685217658567918) { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("kip/in", 0.00000571014715473265) { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			SelectedUnit = AvailableUnits.First();
		}
	}
}
