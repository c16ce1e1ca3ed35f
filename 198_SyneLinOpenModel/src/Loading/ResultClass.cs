using System.Collections.Generic;

namespace SyneLin.OpenModel.Loading
{
	/// <summary>
	/// What a result class is checked for.
	/// </summary>
	public enum TypeResultsClass
	{
		NoClass,
		ULS,
		Stress,
		SlsQuasiPermanent,
		SlsFrequent,
		SLSCharacteristics,
		FireCheck,
		Deflection,
		CheckSLS,
	}

	/// <summary>
	/// How an item of a result class is evaluated.
	/// </summary>
	public enum TypeClassEvaluation
	{
		LoadCase,
		ECEd,
	}

	/// <summary>
	/// A load case or combination in a result class.
	/// </summary>
	public class SelectionItemForResults
	{
		public TypeClassEvaluation TypeClassEvaluation { get; set; }

		public ReferenceElement Item { get; set; }
	}

	/// <summary>
	/// Set of load cases and combinations whose results are checked together.
	/// </summary>
	public class ResultClass : OpenElementId
	{
		public string Name { get; set; }

		public TypeResultsClass TypeResultClass { get; set; }

		public List<SelectionItemForResults> ListItem { get; set; } = new List<SelectionItemForResults>();
	}
}
