/*
 * Groups one UnitSettingItem for each result quantity: displacement, rotation, steel and concrete
 * strain, crack width, axial, flexural and rotational stiffness, reinforcement ratio, utilization
 * and reinforcement slip. It has only auto-properties and no logic of its own.
 */
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Services.Common;
using GALVENO.Services.Common.Setup;
using GALVENO.Services.Setup;
using GALVENO.Units;

using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Models
{
	public class Results
	{
		public UnitSettingItem Displacement { get; set; }
		
		public UnitSettingItem Rotation { get; set; }
		
		public UnitSettingItem SteelStrain { get; set; }
		
		public UnitSettingItem ConcreteStrain { get; set; }
		
		public UnitSettingItem CrackWidth { get; set; }
		
		public UnitSettingItem AxialStiffness { get; set; }
		
		public UnitSettingItem FlexuralStiffness { get; set; }
		
		public UnitSettingItem RotationalStiffness { get; set; }
		
		public UnitSettingItem ReinforcementRatio { get; set; }
		
		public UnitSettingItem Utilization { get; set; }
		
		public UnitSettingItem ReinforcementSlip { get; set; }
	}
}
