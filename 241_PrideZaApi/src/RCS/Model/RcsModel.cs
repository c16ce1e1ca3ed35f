using System;
using System.Collections.Generic;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Message;

namespace PrideZa.Api.RCS.Model
{
	/// <summary>The parts of a project summary.</summary>
	public enum RcsProjectEnum
	{
		RcsSection,
		RcsReinforcedCrossSection,
		RcsCheckMember,
	}

	/// <summary>A check section of the project.</summary>
	public class RcsSection
	{
		public int Id { get; set; }

		public string Name { get; set; }

		/// <summary>Id of the section's reinforced cross-section.</summary>
		public int RCSId { get; set; }

		/// <summary>Id of the member the section belongs to.</summary>
		public int CheckMemberId { get; set; }
	}

	/// <summary>A reinforced cross-section of the project.</summary>
	public class RcsReinforcedCrossSection
	{
		public int Id { get; set; }

		public string Name { get; set; }
	}

	/// <summary>A checked member of the project.</summary>
	public class RcsCheckMember
	{
		public int Id { get; set; }

		public string Name { get; set; }
	}

	/// <summary>What a project holds.</summary>
	public class RcsProjectSummary
	{
		public List<RcsSection> Sections { get; set; } = new List<RcsSection>();

		public List<RcsReinforcedCrossSection> ReinforcedCrossSections { get; set; } = new List<RcsReinforcedCrossSection>();

		public List<RcsCheckMember> CheckMembers { get; set; } = new List<RcsCheckMember>();
	}

	/// <summary>The sections to calculate (none: all).</summary>
	public class RcsCalculationParameters
	{
		public List<int> Sections { get; set; } = new List<int>();
	}

	/// <summary>The sections whose results are asked for.</summary>
	public class RcsResultParameters
	{
		public List<int> Sections { get; set; } = new List<int>();
	}

	/// <summary>The overall checks of a calculated section.</summary>
	public class RcsSectionResultOverview
	{
		public int SectionId { get; set; }

		public List<ConcreteCheckResultOverallItem> OverallItems { get; set; } = new List<ConcreteCheckResultOverallItem>();
	}

	/// <summary>The whole result of a section with the non-conformity issues its checks raised.</summary>
	public class RcsSectionResultDetailed
	{
		public int Id { get; set; }

		public SectionConcreteCheckResult SectionResult { get; set; }

		public List<NonConformityIssue> Issues { get; set; } = new List<NonConformityIssue>();
	}

	/// <summary>Where an imported reinforced cross-section goes.</summary>
	public class RcsReinforcedCrossSectionImportSetting
	{
		/// <summary>The reinforced cross-section replaced by the import (null: a new one).</summary>
		public int? ReinforcedCrossSectionId { get; set; }
	}

	/// <summary>A reinforced cross-section to import: the settings and the template.</summary>
	public class RcsReinforcedCrossSectionImportData
	{
		public RcsReinforcedCrossSectionImportSetting Setting { get; set; }

		public string Template { get; set; }
	}

	/// <summary>The loading of a section as XML.</summary>
	public class RcsSectionLoading
	{
		public string LoadingXml { get; set; }
	}
}
