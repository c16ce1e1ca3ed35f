using PrideZa.ConnectionBasicTypes.Data;

namespace SyneLin.MprlModel.Material.AS
{
	public interface IMprlMaterialSteelAUS : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double PhiOMFy { get; set; }

		double PhiOMFu { get; set; }

		string MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialConcreteAUS : IMprlMaterial
	{
		double Fc { get; set; }
	}

	public interface IMprlWeldingMaterialAS : IMprlWeldingMaterial
	{
	}
}

namespace SyneLin.MprlModel.Material.IS
{
	public interface IMprlMaterialSteelIND : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double GammaOVfy { get; set; }

		double GammaOVfu { get; set; }

		string MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialConcreteIND : IMprlMaterial
	{
		double Fck { get; set; }

		double Ecm { get; set; }

		double Epsc2 { get; set; }

		double Epscu2 { get; set; }
	}

	public interface IMprlWeldingMaterialIS : IMprlWeldingMaterial
	{
	}
}

namespace SyneLin.MprlModel.Material.ECEN
{
	public interface IMprlWeldingMaterialECEN : IMprlWeldingMaterial
	{
		/// <summary>True when BetaWMod is used instead of BetaW.</summary>
		bool UseBetaWMod { get; set; }

		/// <summary>Correlation factor of the fillet weld.</summary>
		double BetaW { get; set; }

		double BetaWMod { get; set; }
	}
}

namespace SyneLin.MprlModel.Material.AISC
{
	public interface IMprlWeldingMaterialAISC : IMprlWeldingMaterial
	{
	}
}

namespace SyneLin.MprlModel.Material.CISC
{
	public interface IMprlWeldingMaterialCISC : IMprlWeldingMaterial
	{
	}
}

namespace SyneLin.MprlModel.Material.CHN
{
	public interface IMprlWeldingMaterialCHN : IMprlWeldingMaterial
	{
		WeldLoadTypeCHN Loading { get; set; }
	}
}

namespace SyneLin.MprlModel.Material.HKG
{
	public interface IMprlWeldingMaterialHKG : IMprlWeldingMaterial
	{
		/// <summary>True for an electrode to the European code.</summary>
		bool EcenElectrode { get; set; }
	}
}

namespace SyneLin.MprlModel.Material.RUS
{
	public interface IMprlWeldingMaterialRUS : IMprlWeldingMaterial
	{
		bool FlatPosition { get; set; }

		WeldingTypeSNIP WeldingType { get; set; }
	}
}
