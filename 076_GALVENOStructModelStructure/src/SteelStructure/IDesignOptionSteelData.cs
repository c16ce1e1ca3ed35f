using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Services.Stability;

namespace GALVENO.StructModel.Structure.SteelStructure
{
	/// <summary>
	/// The members of DesignOptionSteelData that its callers use through the interface.
	/// </summary>
	[Guid("cac2e4a3-21a9-4bf8-8679-615606dd5724")]
	public interface IDesignOptionSteelData : IModelItem
	{
		string Description { get; set; }
		bool SuppressStabilityCheck { get; set; }
		bool SupressDeflectionCheck { get; set; }
		bool SuppressPlasticCheck { get; set; }
		bool UseCheckSettingsFromProjectSetup { get; set; }
		bool UseBucklingSettingsFromProjectSetup { get; set; }
		bool SwayYY { get; set; }
		bool SwayZZ { get; set; }
		MemberTypeForDeflectionCheck MemberTypeForDeflectionCheck { get; set; }
		bool IgnoreClass4 { get; set; }
		bool IgnoreShearBuckling { get; set; }
		IStabilityOption StabilityOptions { get; set; }
		void RestoreValues();
		bool UseFireDesignSettingsFromProjectSetup { get; set; }
		bool ExecuteFireDesignCheck { get; set; }
		GALVENO.Services.Setup.Steel.ECEN.CalculationModel CalcModel { get; set; }
		GALVENO.Services.Setup.Steel.ECEN.CriticalTemperature CriticalTemperature { get; set; }
		double RequiredTimeOfFireResistance { get; set; }
		GALVENO.Services.Setup.Steel.ECEN.FireExposionType FireExposion { get; set; }
		GALVENO.Services.Setup.Steel.ECEN.FireProtectionType Protection { get; set; }
		GALVENO.Services.Setup.Steel.ECEN.TemperatureCurve TempCurve { get; set; }
		double HeatTransferCoeff { get; set; }
		double ConfigFactor { get; set; }
		double SurfaceEmissivity { get; set; }
		double FireEmisivity { get; set; }
		double TempIndependentSpecHeat { get; set; }
		double Thickness { get; set; }
		double ThermalConduct { get; set; }
		double UnitMass { get; set; }
		bool FireDesignInitialized { get; set; }
		LibraryItemFlags Flags { get; set; }
	}
}
