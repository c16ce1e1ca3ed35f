using System.Xml.Serialization;

namespace SyneLin.OpenModel.Material
{
	/// <summary>
	/// Base of the materials: the values every material has.
	/// </summary>
	public abstract class Material : OpenElementId
	{
		public string Name { get; set; }

		/// <summary>
		/// Young's modulus.
		/// </summary>
		public double E { get; set; }

		/// <summary>
		/// Shear modulus.
		/// </summary>
		public double G { get; set; }

		public double Poisson { get; set; }

		public double UnitMass { get; set; }

		public double SpecificHeat { get; set; }

		public double ThermalExpansion { get; set; }

		public double ThermalConductivity { get; set; }

		/// <summary>
		/// True when the reader takes the material's values from its own library by Name.
		/// </summary>
		public bool LoadFromLibrary { get; set; }
	}

	/// <summary>
	/// Structural steel.
	/// </summary>
	[XmlInclude(typeof(MatSteelEc2))]
	[XmlInclude(typeof(MatSteelAISC))]
	[XmlInclude(typeof(MatSteelCISC))]
	[XmlInclude(typeof(MatSteelAUS))]
	[XmlInclude(typeof(MatSteelRUS))]
	[XmlInclude(typeof(MatSteelIND))]
	[XmlInclude(typeof(MatSteelHKG))]
	[XmlInclude(typeof(MatSteelCHN))]
	public abstract class MatSteel : Material
	{
		public double fy { get; set; }

		public double fu { get; set; }
	}

	/// <summary>
	/// Steel to EN 1993.
	/// </summary>
	public class MatSteelEc2 : MatSteel
	{
		/// <summary>
		/// Yield strength for thicknesses over 40 mm.
		/// </summary>
		public double fy40 { get; set; }

		/// <summary>
		/// Ultimate strength for thicknesses over 40 mm.
		/// </summary>
		public double fu40 { get; set; }
	}

	/// <summary>
	/// Steel to AISC.
	/// </summary>
	public class MatSteelAISC : MatSteel
	{
		public double fy40 { get; set; }

		public double fu40 { get; set; }
	}

	/// <summary>
	/// Steel to CISC (Canada).
	/// </summary>
	public class MatSteelCISC : MatSteel
	{
	}

	/// <summary>
	/// Steel to AS (Australia).
	/// </summary>
	public class MatSteelAUS : MatSteel
	{
		public double PhiOMFy { get; set; }

		public double PhiOMFu { get; set; }
	}

	/// <summary>
	/// Steel to the Chinese code.
	/// </summary>
	public class MatSteelCHN : MatSteel
	{
		public double PhiOMFy { get; set; }

		public double PhiOMFu { get; set; }
	}

	/// <summary>
	/// Steel to the Russian code.
	/// </summary>
	public class MatSteelRUS : MatSteel
	{
		public double GammaM { get; set; }
	}

	/// <summary>
	/// Steel to the Indian code.
	/// </summary>
	public class MatSteelIND : MatSteel
	{
		public double GammaOVfy { get; set; }

		public double GammaOVfu { get; set; }
	}

	/// <summary>
	/// Steel to the Hong Kong code.
	/// </summary>
	public class MatSteelHKG : MatSteel
	{
		public double GammaOVfy { get; set; }

		public double GammaOVfu { get; set; }
	}

	/// <summary>
	/// Grade of bolts.
	/// </summary>
	public class MaterialBoltGrade : Material
	{
	}

	/// <summary>
	/// Reinforcement steel.
	/// </summary>
	[XmlInclude(typeof(MatReinforcementEc2))]
	public class MatReinforcement : Material
	{
	}

	/// <summary>
	/// Prestressing steel of tendons.
	/// </summary>
	[XmlInclude(typeof(MatPrestressSteelEc2))]
	public class MatPrestressSteel : Material
	{
	}

	/// <summary>
	/// Concrete.
	/// </summary>
	[XmlInclude(typeof(MatConcreteEc2))]
	[XmlInclude(typeof(MatConcreteACI))]
	[XmlInclude(typeof(MatConcreteCAN))]
	[XmlInclude(typeof(MatConcreteAUS))]
	[XmlInclude(typeof(MatConcreteRUS))]
	[XmlInclude(typeof(MatConcreteIND))]
	[XmlInclude(typeof(MatConcreteHKG))]
	[XmlInclude(typeof(MatConcreteCHN))]
	[XmlInclude(typeof(MatConcreteSIA))]
	public abstract class MatConcrete : Material
	{
	}

	/// <summary>
	/// Concrete to EN 1992.
	/// </summary>
	public class MatConcreteEc2 : MatConcrete
	{
		public double Fck { get; set; }

		public double Fcm { get; set; }

		public double Fctm { get; set; }

		public double Fctk_0_05 { get; set; }

		public double Fctk_0_95 { get; set; }

		public double Ecm { get; set; }

		public double Epsc2 { get; set; }

		public double Epscu2 { get; set; }

		public double Epsc3 { get; set; }

		public double Epscu3 { get; set; }

		public double NFactor { get; set; }

		public double StoneDiameter { get; set; }

		public bool SilicaFume { get; set; }

		public ConcDiagramType DiagramType { get; set; }

		public ConcCementClass CementClass { get; set; }

		public ConcAggregateType AggregateType { get; set; }
	}

	/// <summary>
	/// Concrete to ACI.
	/// </summary>
	public class MatConcreteACI : MatConcrete
	{
		public double Fcc { get; set; }
	}

	/// <summary>
	/// Concrete to CSA (Canada).
	/// </summary>
	public class MatConcreteCAN : MatConcrete
	{
		public double Fcc { get; set; }
	}

	/// <summary>
	/// Concrete to AS (Australia).
	/// </summary>
	public class MatConcreteAUS : MatConcrete
	{
		public double Fcc { get; set; }
	}

	/// <summary>
	/// Concrete to the Russian code.
	/// </summary>
	public class MatConcreteRUS : MatConcrete
	{
		public double Fck { get; set; }
	}

	/// <summary>
	/// Concrete to the Indian code.
	/// </summary>
	public class MatConcreteIND : MatConcrete
	{
		public double Fck { get; set; }
	}

	/// <summary>
	/// Concrete to the Hong Kong code (cube strength).
	/// </summary>
	public class MatConcreteHKG : MatConcrete
	{
		public double Fcu { get; set; }
	}

	/// <summary>
	/// Concrete to the Chinese code.
	/// </summary>
	public class MatConcreteCHN : MatConcrete
	{
		public double Fck { get; set; }
	}

	/// <summary>
	/// Concrete to SIA.
	/// </summary>
	public class MatConcreteSIA : MatConcrete
	{
		public double Fck { get; set; }

		/// <summary>
		/// True when the reader derives the other values from Fck.
		/// </summary>
		public bool CalculateDependentValues { get; set; }
	}

	/// <summary>
	/// Stress-strain diagram of concrete.
	/// </summary>
	public enum ConcDiagramType
	{
		ShortTerm,
		QuasiPermanent,
		LongTerm,
		BiLinear,
		ParabolaRectangle,
	}

	/// <summary>
	/// Cement class to EN 1992.
	/// </summary>
	public enum ConcCementClass
	{
		R,
		N,
		S,
	}

	/// <summary>
	/// Aggregate of concrete.
	/// </summary>
	public enum ConcAggregateType
	{
		Quartzitic,
		Limestone,
		Calcareous,
		Basalt,
	}
}
