using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Loading
{
	/// <summary>
	/// Kind of a load case.
	/// </summary>
	public enum LoadCaseType
	{
		Permanent,
		Variable,
		Accidental,
		Nonlinear,
		NoNLoad,
		Temperature,
		Static,
		ComboPermanent,
	}

	/// <summary>
	/// Sub-kind of a load case.
	/// </summary>
	public enum LoadCaseSubType
	{
		PermanentPrestress,
		PermanentSelfweight,
		VariableStatic,
		VariableDynamic,
		General,
		ExternalPermanent,
		Imposed,
		PrestressingTendon,
		SelfWeight,
		Wind,
		AccidentalMass,
		GeneralEC,
		LentghBar,
		LiveEC,
		MassAcc,
		SeismicGroup1,
		SeismicGroup2,
		SeismicGroup3,
		Snow,
		WineLimEC,
		Accidental,
		None,
		_9,
		_10,
		OTHER,
		PERMANENT,
		SNOW,
		WIND,
	}

	/// <summary>
	/// Kind of a variable load case.
	/// </summary>
	public enum VariableType
	{
		Temperature,
		Moving,
		Climate,
		_1,
		_2,
		LEAD,
		MAIN,
		VARIABLE,
	}

	/// <summary>
	/// Kind of a load group.
	/// </summary>
	public enum LoadGroupType
	{
		Permanent,
		Variable,
		Accidental,
		Seismic,
		ACCIDENTAL,
		PERMANENT,
		SEISMICFIRE,
		VARIABLE,
		BasicLoadGroup,
		VariableLoadGroup,
	}

	/// <summary>
	/// How the load cases of a group combine with each other.
	/// </summary>
	public enum Relation
	{
		Standard,
		Exclusive,
		EXCLUSIVE,
		MUTEX,
	}

	/// <summary>
	/// Kind of a Eurocode combination.
	/// </summary>
	public enum TypeOfCombiEC
	{
		ULS,
		SLS_Char,
		SLS_Freq,
		SLS_Quasi,
		Accidental,
		Seismic,
		NoEC,
		ULSPermanent,
		ALSPermanent,
		SLSCharacteristic,
		ULS_STR_TYP,
		CM,
		CZB,
		CZBF,
		CZBQ,
		SPEC,
	}

	/// <summary>
	/// How a combination is evaluated.
	/// </summary>
	public enum TypeCalculationCombiEC
	{
		LinearCombination,
		LinearStatic,
	}

	/// <summary>
	/// Load group.
	/// </summary>
	[XmlInclude(typeof(LoadGroupEC))]
	[XmlInclude(typeof(LoadGroupSIA))]
	public class LoadGroup : OpenElementId
	{
		public string Name { get; set; }

		public LoadGroupType GroupType { get; set; }

		public Relation Relation { get; set; }

		public double GammaQ { get; set; }

		public double GammaGSup { get; set; }

		public double GammaGInf { get; set; }
	}

	/// <summary>
	/// Load group with the Eurocode factors.
	/// </summary>
	public class LoadGroupEC : LoadGroup
	{
		public double Dzeta { get; set; }

		public double Psi0 { get; set; }

		public double Psi1 { get; set; }

		public double Psi2 { get; set; }
	}

	/// <summary>
	/// Load group with the factors of the Swiss code (SIA).
	/// </summary>
	public class LoadGroupSIA : LoadGroup
	{
		public double Psi0 { get; set; }

		public double Psi1 { get; set; }

		public double Psi2 { get; set; }
	}

	/// <summary>
	/// Load case in a load group.
	/// </summary>
	public class LoadCase : OpenElementId
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public LoadCaseType LoadType { get; set; }

		public LoadCaseSubType Type { get; set; }

		public VariableType Variable { get; set; }

		public ReferenceElement LoadGroup { get; set; }
	}

	/// <summary>
	/// Combination of load cases.
	/// </summary>
	[XmlInclude(typeof(CombiInputEC))]
	public abstract class CombiInput : OpenElementId
	{
		public string Name { get; set; }

		public List<CombiItem> Items { get; set; } = new List<CombiItem>();
	}

	/// <summary>
	/// Eurocode combination of load cases.
	/// </summary>
	public class CombiInputEC : CombiInput
	{
		public TypeOfCombiEC TypeCombiEC { get; set; }

		public TypeCalculationCombiEC TypeCalculationCombi { get; set; }
	}

	/// <summary>
	/// One load case with its factor in a combination.
	/// </summary>
	public class CombiItem : OpenElementId
	{
		public ReferenceElement LoadCase { get; set; }

		public double Coeff { get; set; }
	}
}
