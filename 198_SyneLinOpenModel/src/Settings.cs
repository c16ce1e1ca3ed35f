using System;

namespace SyneLin.OpenModel
{
	/// <summary>
	/// Where a model came from and how the reader treats it.
	/// </summary>
	public class OriginSettings
	{
		public string ProjectName { get; set; }

		public string Author { get; set; }

		public DateTime DateOfCreate { get; set; }

		public CountryCode CountryCode { get; set; }

		public CrossSectionConversionTable CrossSectionConversionTable { get; set; }

		/// <summary>
		/// True when the reader checks the equilibrium of the imported loads.
		/// </summary>
		public bool CheckEquilibrium { get; set; }

		/// <summary>
		/// True when the reader adds the welds it recommends to imported connections.
		/// </summary>
		public bool ImportRecommendedWelds { get; set; }
	}

	/// <summary>
	/// Data of the project.
	/// </summary>
	public class ProjectData
	{
		public string Name { get; set; }

		public DateTime Date { get; set; }

		public ProjectDataCodeDependent CodeDependentData { get; set; }
	}

	/// <summary>
	/// Project data that depends on the design code.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(ProjectDataEc))]
	public abstract class ProjectDataCodeDependent
	{
	}

	/// <summary>
	/// Project data for the Eurocodes.
	/// </summary>
	public class ProjectDataEc : ProjectDataCodeDependent
	{
		public NationalAnnexCode AnnexCode { get; set; }

		public bool FatigueCheck { get; set; }

		public bool FatigueAnnexNN { get; set; }
	}
}
