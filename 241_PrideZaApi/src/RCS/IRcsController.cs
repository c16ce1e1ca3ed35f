using System;
using System.Collections.Generic;
using System.Threading;
using PrideZa.Api.RCS.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Message;

namespace PrideZa.Api.RCS
{
	/// <summary>
	/// The RCS controller: one project of reinforced concrete sections, opened from a project file or
	/// an open model, its sections and their loading, the calculation of their checks and the results.
	/// </summary>
	public interface IRcsController : IDisposable
	{
		/// <summary>Opens the project file; false when it can't be opened.</summary>
		bool OpenIdeaProject(string fileName);

		/// <summary>Opens a project from the open model; false when it can't be opened.</summary>
		bool OpenIdeaProjectFromIdeaOpenModel(OpenModel openModel, string projectName, out OpenMessages messages);

		/// <summary>Saves the project to a project file.</summary>
		void SaveAsIdeaProjectFile(string fileName);

		/// <summary>The sections, reinforced cross-sections and check members of the project.</summary>
		RcsProjectSummary GetProjectSummary();

		/// <summary>The given part of the summary only.</summary>
		RcsProjectSummary GetProjectSummary(RcsProjectEnum part);

		/// <summary>Changes the section of the same Id; returns the section as the project holds it then.</summary>
		RcsSection UpdateSection(RcsSection section);

		/// <summary>Calculates the checks of the sections of the given Ids (null: of all); false when no project is open.</summary>
		bool Calculate(IEnumerable<int> sectionIds);

		/// <summary>The results of the sections of the given Ids, calculated before.</summary>
		IEnumerable<SectionConcreteCheckResult> GetResultOnSections(CancellationToken token, IEnumerable<int> sectionIds);

		/// <summary>The non-conformity issues of the given Guids.</summary>
		IEnumerable<NonConformityIssue> GetNonConformityIssues(CancellationToken token, IEnumerable<Guid> issueIds);

		/// <summary>Imports a reinforced cross-section from a template.</summary>
		RcsReinforcedCrossSection ImportReinforcedCrossSection(RcsReinforcedCrossSectionImportSetting setting, string template);

		/// <summary>The loading (the extremes of internal forces) of the section as XML.</summary>
		string GetLoadingInSectionXML(int sectionId);

		/// <summary>Replaces the loading of the section by the one of the XML.</summary>
		void SetLoadingInSectionXML(int sectionId, string loadingXml);
	}
}
