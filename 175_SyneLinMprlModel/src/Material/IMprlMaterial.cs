using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALVENO;

namespace SyneLin.MprlModel.Material
{
	/// <summary>
	/// A library material: its kind, code country and the values every material has.
	/// </summary>
	public interface IMprlMaterial : IMprlElement
	{
		MaterialType MaterialType { get; set; }

		CountryCode CountryCode { get; set; }

		/// <summary>Elastic modulus.</summary>
		double E { get; set; }

		/// <summary>Shear modulus.</summary>
		double G { get; set; }

		double Poisson { get; set; }

		/// <summary>Mass of a unit volume.</summary>
		double UnitMass { get; set; }

		double SpecificHeat { get; set; }

		double ThermalExpansion { get; set; }

		double ThermalConductivity { get; set; }
	}

	/// <summary>
	/// Base of the library materials; a copy (Clone) is a memberwise copy.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class MprlMaterialBase : MprlElement, IMprlMaterial, ICloneable
	{
		[DataMember]
		public MaterialType MaterialType { get; set; }

		[DataMember]
		public CountryCode CountryCode { get; set; }

		[DataMember]
		public double E { get; set; }

		[DataMember]
		public double G { get; set; }

		[DataMember]
		public double Poisson { get; set; }

		[DataMember]
		public double UnitMass { get; set; }

		[DataMember]
		public double SpecificHeat { get; set; }

		[DataMember]
		public double ThermalExpansion { get; set; }

		[DataMember]
		public double ThermalConductivity { get; set; }

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// The strengths of a steel by plate thickness, as the product library stores them
	/// (MaterialStrengthList: {"List":[{"MaxThickness":..,"Fy":..,"Fu":..}, ...]}), thinnest band first.
	/// </summary>
	[Serializable]
	public class MaterialStrengthProperty
	{
		public List<MaterialStrength> List { get; set; } = new List<MaterialStrength>();
	}

	/// <summary>
	/// Yield and ultimate strength of a steel up to a plate thickness.
	/// </summary>
	[Serializable]
	public class MaterialStrength
	{
		/// <summary>Greatest thickness the strengths hold for.</summary>
		public double MaxThickness { get; set; }

		public double Fy { get; set; }

		public double Fu { get; set; }

		/// <summary>Design strength.</summary>
		public double F { get; set; }
	}

	public interface IMprlMaterialSteelASTM : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double Ry { get; set; }

		double Rt { get; set; }

		IList<MaterialStrength> MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialSteelCAN : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double Ry { get; set; }

		double Rt { get; set; }

		IList<MaterialStrength> MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialSteelECEN : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double fy40 { get; set; }

		double fu40 { get; set; }

		double GammaOVfy { get; set; }

		double GammaOVfu { get; set; }

		string MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialSteelSIA : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double fy40 { get; set; }

		double fu40 { get; set; }
	}

	public interface IMprlMaterialSteelRUS : IMprlMaterial
	{
		double Run { get; set; }

		double Ryn { get; set; }

		double GammaM { get; set; }

		double GammaOVfy { get; set; }

		double GammaOVfu { get; set; }

		string MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialSteelCHN : IMprlMaterial
	{
		double fy { get; set; }

		double fu { get; set; }

		double f { get; set; }

		double PhiOMFy { get; set; }

		double PhiOMFu { get; set; }

		string MaterialStrengthList { get; set; }
	}

	public interface IMprlMaterialSteelHKG : IMprlMaterial
	{
		double Ys { get; set; }

		double Us { get; set; }

		double GammaOVfy { get; set; }

		double GammaOVfu { get; set; }

		string MaterialStrengthList { get; set; }
	}

	public interface IMprlMatConcreteACI : IMprlMaterial
	{
		double Fc { get; set; }

		double Eps_0 { get; set; }
	}

	public interface IMprlMaterialConcreteCAN : IMprlMaterial
	{
		double Fc { get; set; }
	}

	public interface IMprlMaterialConcreteCHN : IMprlMaterial
	{
		double Fc { get; set; }

		double Ft { get; set; }
	}

	public interface IMprlMaterialConcreteHKG : IMprlMaterial
	{
		double Fcu { get; set; }

		double Epscu2 { get; set; }
	}

	public interface IMprlMaterialConcreteRUS : IMprlMaterial
	{
		double Fck { get; set; }
	}

	public interface IMprlMatConcreteECEN : IMprlMaterial
	{
		bool CalculateDependentValues { get; set; }

		double Fck { get; set; }

		double Ecm { get; set; }

		double Epsc1 { get; set; }

		double Epsc2 { get; set; }

		double Epsc3 { get; set; }

		double Epscu1 { get; set; }

		double Epscu2 { get; set; }

		double Epscu3 { get; set; }

		double Fctm { get; set; }

		double Fctk_0_05 { get; set; }

		double Fctk_0_95 { get; set; }

		/// <summary>Exponent n of the parabola-rectangle diagram.</summary>
		double NFactor { get; set; }

		double Fcm { get; set; }

		/// <summary>Largest aggregate size.</summary>
		double StoneDiameter { get; set; }

		GALVENO.StructModel.Libraries.Material.ConcCementClass CementClass { get; set; }

		GALVENO.StructModel.Libraries.Material.ConcAggregateType AggregateType { get; set; }

		GALVENO.StructModel.Libraries.Material.ConcDiagramType DiagramType { get; set; }

		bool SilicaFume { get; set; }

		bool PlainConcreteDiagram { get; set; }
	}

	public interface IMprlMatConcreteGFRP : IMprlMaterial
	{
		bool CalculateDependentValues { get; set; }

		double Fck { get; set; }

		double Ecm { get; set; }

		double Epsc1 { get; set; }

		double Epsc2 { get; set; }

		double Epsc3 { get; set; }

		double Epscu1 { get; set; }

		double Epscu2 { get; set; }

		double Epscu3 { get; set; }

		double Fctm { get; set; }

		double Fctk_0_05 { get; set; }

		double Fctk_0_95 { get; set; }

		double NFactor { get; set; }

		double Fcm { get; set; }

		double StoneDiameter { get; set; }

		GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP CementClass { get; set; }

		GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP AggregateType { get; set; }

		GALVENO.StructModel.Libraries.Material.ConcDiagramType DiagramType { get; set; }

		bool SilicaFume { get; set; }

		bool PlainConcreteDiagram { get; set; }
	}

	public interface IMprlMaterialConcreteSIA : IMprlMaterial
	{
		bool CalculateDependentValues { get; set; }

		double Fck { get; set; }

		double Fctm { get; set; }

		double Ecm { get; set; }

		double Fcm { get; set; }

		double Fctk_0_05 { get; set; }

		double Fctk_0_95 { get; set; }

		double Epsc1d { get; set; }

		double Epsc2d { get; set; }

		/// <summary>Factor of the concrete strength for brittleness (eta_fc).</summary>
		double Nfc { get; set; }

		/// <summary>Shear stress limit tau_cd.</summary>
		double Tck { get; set; }

		double StoneDiameter { get; set; }

		GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA CementClass { get; set; }

		GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA AggregateType { get; set; }

		GALVENO.StructModel.Libraries.Material.ConcDiagramType DiagramType { get; set; }

		bool PlainConcreteDiagram { get; set; }
	}

	public interface IMprlMaterialReinforcementECEN : IMprlMaterial
	{
		double Fyk { get; set; }

		double CoeffFtkByFyk { get; set; }

		double Epsuk { get; set; }

		double Ftk { get; set; }

		GALVENO.StructModel.Libraries.Material.ReinfClass Class { get; set; }

		GALVENO.StructModel.Libraries.Material.ECEN.ReinfType Type { get; set; }

		GALVENO.StructModel.Libraries.Material.ReinfFabrication Fabrication { get; set; }

		GALVENO.StructModel.Libraries.Material.ReinfDiagramType DiagramType { get; set; }

		GALVENO.StructModel.Libraries.Material.ReinfBarSurface BarSurface { get; set; }
	}

	public interface IMprlMaterialReinforcementSIA : IMprlMaterial
	{
		double Fsk { get; set; }

		double CoeffFtkByFsk { get; set; }

		double Epsuk { get; set; }

		double Epsud { get; set; }

		double Ftk { get; set; }

		GALVENO.StructModel.Libraries.Material.SIA.ReinfTypeSIA Type { get; set; }

		GALVENO.StructModel.Libraries.Material.SIA.ReinfFabricationSIA Fabrication { get; set; }

		GALVENO.StructModel.Libraries.Material.SIA.ReinfClassSIA Class { get; set; }

		GALVENO.StructModel.Libraries.Material.ReinfDiagramType DiagramType { get; set; }

		GALVENO.StructModel.Libraries.Material.ReinfBarSurface BarSurface { get; set; }
	}

	public interface IMprlMaterialReinforcementACI : IMprlMaterial
	{
		double Fy { get; set; }

		double Fu { get; set; }

		double Epssu { get; set; }
	}

	public interface IMprlMaterialReinforcementGFRP : IMprlMaterial
	{
		double Ffk0 { get; set; }

		double Ffk { get; set; }

		double EpsufULS { get; set; }
	}

	public interface IMprlMaterialBoltGrade : IMprlMaterial
	{
		/// <summary>Ultimate strength of the bolt.</summary>
		double Fub { get; set; }

		/// <summary>Yield strength of the bolt.</summary>
		double Fyb { get; set; }

		double Elongation { get; set; }
	}

	public interface IMprlMaterialBoltGradeHKG : IMprlMaterialBoltGrade
	{
		double Ps { get; set; }

		double Pbb { get; set; }

		double Pt { get; set; }
	}

	public interface IMprlWeldingMaterial : IMprlMaterial
	{
		/// <summary>Ultimate strength of the weld metal.</summary>
		double Fu { get; set; }
	}

	public interface IMprlMaterialTimber : IMprlMaterial
	{
		double Ft { get; set; }

		double Ft90 { get; set; }

		double Fc { get; set; }

		double Fc90 { get; set; }

		double Fm { get; set; }

		double Fv { get; set; }
	}
}
