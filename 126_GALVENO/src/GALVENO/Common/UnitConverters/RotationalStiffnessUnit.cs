/*
 * Rotational stiffness is offered in three Metric units per radian and four Imperial kip units per
 * degree or radian, with MNm/rad preselected.
 */
using System.Linq;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	public class RotationalStiffnessUnit : UnitItemBase
	{
		public RotationalStiffnessUnit(string group, string name)
		{
			AvailableUnits.Add(new BasicUnit("Nm/rad", 1.0, "Nm/rad") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("kNm/rad", 0.001, "kNm/rad") { UnitTypeGroup = UnitSystem.Metric });
			AvailableUnits.Add(new BasicUnit("MNm/rad", 0.000001, "MNm/rad") { UnitTypeGroup = UnitSystem.Metric });

			//http://www.unitjuggler.com/convert-rotational-stiffness-from-inlb%2Frad-to-kNm%2Frad.html
			//https://www.csgnetwork.com/pascconversion.html,  https://www.convert-me.com/en/convert/force/kip.html
			AvailableUnits.Add(new BasicUnit("kip-in/deg", 0.00015447469935720332,
				"kip-in/deg") { UnitTypeGroup = UnitSystem.Imperial });
			// Per-degree factors are per-radian ones times π/180: 0.00885 kip-in/rad times 0.01745
			// gives about 0.0001545 for 1 Nm/rad.
			AvailableUnits.Add(new BasicUnit("kip-in/rad", 0.00885074831472,
				"kip-in/rad") { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("kip-ft/deg", 1.2872891613100276e-05,
				"kip-ft/deg") { UnitTypeGroup = UnitSystem.Imperial });
			AvailableUnits.Add(new BasicUnit("kip-ft/rad", 0.00073756235956,
				"kip-ft/rad") { UnitTypeGroup = UnitSystem.Imperial });

			Decimals = 2;

			if (name != null)
				Name = name;

			Group = group;

			// Index 2 depends on the insertion order above and needs at least three entries;
			// adding units before MNm/rad shifts the default.
			SelectedUnit = AvailableUnits[2];
		}
	}
}
