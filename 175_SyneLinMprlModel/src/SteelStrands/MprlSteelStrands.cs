using System;
using GALVENO;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using SyneLin.MprlModel.Material;

namespace SyneLin.MprlModel.SteelStrands
{
	/// <summary>
	/// Relaxation of an EN prestressing steel given by the user: its class and the loss after
	/// 1000 hours.
	/// </summary>
	public interface IMprlRelaxationUserECEN
	{
		RelaxationClassType RelaxationClass { get; set; }

		double Ro1000 { get; set; }
	}

	/// <summary>
	/// Relaxation of an ACI prestressing steel given by the user: its class and the loss after
	/// 1000 hours.
	/// </summary>
	public interface IMprlRelaxationUserACI
	{
		RelaxationClassTypeACI RelaxationClass { get; set; }

		double Ro1000 { get; set; }
	}

	[Serializable]
	public class MprlRelaxationUserECEN : IMprlRelaxationUserECEN
	{
		public RelaxationClassType RelaxationClass { get; set; }

		public double Ro1000 { get; set; }
	}

	[Serializable]
	public class MprlRelaxationUserACI : IMprlRelaxationUserACI
	{
		public RelaxationClassTypeACI RelaxationClass { get; set; }

		public double Ro1000 { get; set; }
	}

	/// <summary>
	/// Prestressing steel (strand, wire or bar) of the library by EN 1992-1-1.
	/// </summary>
	public interface IMprlSteelStrandsECEN : IMprlMaterial
	{
		/// <summary>Nominal diameter.</summary>
		double Diameter { get; set; }

		/// <summary>Cross-sectional area.</summary>
		double Area { get; set; }

		bool CalculateDependentValues { get; set; }

		/// <summary>Mean tensile strength.</summary>
		double Fm { get; set; }

		/// <summary>Mean 0.1 % proof stress.</summary>
		double Fp01 { get; set; }

		/// <summary>Total elongation at the greatest force.</summary>
		double Agt { get; set; }

		double Fr { get; set; }

		/// <summary>Characteristic tensile strength.</summary>
		double Fpk { get; set; }

		/// <summary>Characteristic 0.1 % proof stress.</summary>
		double Fp01k { get; set; }

		/// <summary>Characteristic strain at the greatest load.</summary>
		double Epsuk { get; set; }

		PrestressSteelType Type { get; set; }

		SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

		RelaxationClassType RelaxationClass { get; set; }

		ProductionType Production { get; set; }

		ReinfDiagramType DiagramType { get; set; }

		RelaxationTableECENType RelaxationTableType { get; set; }

		int NumberOfWires { get; set; }

		IMprlRelaxationTableECEN RelaxationTable { get; set; }

		IMprlRelaxationUserECEN RelaxationUser { get; set; }
	}

	/// <summary>
	/// Prestressing steel of the library by SIA 262.
	/// </summary>
	public interface IMprlSteelStrandsSIA : IMprlMaterial
	{
		double Diameter { get; set; }

		double Area { get; set; }

		int NumberOfWires { get; set; }

		PrestressSteelTypeSIA Type { get; set; }

		double Fpk { get; set; }

		double Fp01k { get; set; }

		double Epsuk { get; set; }

		SurfaceCharacteristicTypeSIA SurfaceCharacteristic { get; set; }

		RelaxationTableSIAType RelaxationTableType { get; set; }

		ReinfDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// Prestressing steel of the library by ACI 318.
	/// </summary>
	public interface IMprlSteelStrandsACI : IMprlMaterial
	{
		double Diameter { get; set; }

		double Area { get; set; }

		/// <summary>Yield strength.</summary>
		double Fpy { get; set; }

		/// <summary>Tensile strength.</summary>
		double Fpu { get; set; }

		/// <summary>Strain at the tensile strength.</summary>
		double Epspu { get; set; }

		PrestressSteelTypeACI Type { get; set; }

		SurfaceCharacteristicTypeACI SurfaceCharacteristic { get; set; }

		ProductionType Production { get; set; }

		ReinfDiagramType DiagramType { get; set; }

		RelaxationTableTypeACI RelaxationTableType { get; set; }

		int NumberOfWires { get; set; }

		IMprlRelaxationTableACI RelaxationTable { get; set; }

		IMprlRelaxationUserACI RelaxationUser { get; set; }

		/// <summary>
		/// The relaxation class that follows from the production: low relaxation, stress relieved
		/// (class A) or the others (bars).
		/// </summary>
		RelaxationClassTypeACI GetRelaxationClass();
	}

	[Serializable]
	public class MprlSteelStrandsECEN : MprlMaterialBase, IMprlSteelStrandsECEN
	{
		public MprlSteelStrandsECEN()
		{
			MaterialType = MaterialType.SteelStrand;
			CountryCode = CountryCode.EN;
		}

		public double Diameter { get; set; }

		public double Area { get; set; }

		public bool CalculateDependentValues { get; set; }

		public double Fm { get; set; }

		public double Fp01 { get; set; }

		public double Agt { get; set; }

		public double Fr { get; set; }

		public double Fpk { get; set; }

		public double Fp01k { get; set; }

		public double Epsuk { get; set; }

		public PrestressSteelType Type { get; set; }

		public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

		public RelaxationClassType RelaxationClass { get; set; }

		public ProductionType Production { get; set; }

		public ReinfDiagramType DiagramType { get; set; }

		public RelaxationTableECENType RelaxationTableType { get; set; }

		public int NumberOfWires { get; set; }

		public IMprlRelaxationTableECEN RelaxationTable { get; set; }

		public IMprlRelaxationUserECEN RelaxationUser { get; set; }
	}

	[Serializable]
	public class MprlSteelStrandsSIA : MprlMaterialBase, IMprlSteelStrandsSIA
	{
		public MprlSteelStrandsSIA()
		{
			MaterialType = MaterialType.SteelStrand;
			CountryCode = CountryCode.SIA;
		}

		public double Diameter { get; set; }

		public double Area { get; set; }

		public int NumberOfWires { get; set; }

		public PrestressSteelTypeSIA Type { get; set; }

		public double Fpk { get; set; }

		public double Fp01k { get; set; }

		public double Epsuk { get; set; }

		public SurfaceCharacteristicTypeSIA SurfaceCharacteristic { get; set; }

		public RelaxationTableSIAType RelaxationTableType { get; set; }

		public ReinfDiagramType DiagramType { get; set; }
	}

	[Serializable]
	public class MprlSteelStrandsACI : MprlMaterialBase, IMprlSteelStrandsACI
	{
		public MprlSteelStrandsACI()
		{
			MaterialType = MaterialType.SteelStrand;
			CountryCode = CountryCode.US;
		}

		public double Diameter { get; set; }

		public double Area { get; set; }

		public double Fpy { get; set; }

		public double Fpu { get; set; }

		public double Epspu { get; set; }

		public PrestressSteelTypeACI Type { get; set; }

		public SurfaceCharacteristicTypeACI SurfaceCharacteristic { get; set; }

		public ProductionType Production { get; set; }

		public ReinfDiagramType DiagramType { get; set; }

		public RelaxationTableTypeACI RelaxationTableType { get; set; }

		public int NumberOfWires { get; set; }

		public IMprlRelaxationTableACI RelaxationTable { get; set; }

		public IMprlRelaxationUserACI RelaxationUser { get; set; }

		public RelaxationClassTypeACI GetRelaxationClass()
		{
			switch (Production)
			{
				case ProductionType.LowRelaxation:
					return RelaxationClassTypeACI.LowRelaxation;
				case ProductionType.StressRelieved:
					return RelaxationClassTypeACI.ClassA;
				default:
					return RelaxationClassTypeACI.Others;
			}
		}
	}
}
