// Stands in for the RCS controller (PrideZa.RcsController.IdeaRcsController), the concrete section
// check engine that 099_MellaRia and the RCS REST API (023) drive and that no part holds: it opens a
// project from an open model, lists and changes its check sections and their loading, and answers
// for each check section calculated with a result for each of its extremes. The checks per code it
// would run are not in the build (163's EC2 checks wait for their calculator bases), so the results
// carry no check values; its project file format is in no part either.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using GALVENO.Services.NonConformity.NationalSetup.Ec2;
using PrideZa.Api.RCS;
using PrideZa.Api.RCS.Model;
using SyneLin.MPRL;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Message;

namespace PrideZa.RcsController
{
	public class IdeaRcsController : IRcsController
	{
		private OpenModel model;

		/// <summary>The results by the Id of their check section, in the order calculated.</summary>
		private readonly Dictionary<int, SectionConcreteCheckResult> results = new Dictionary<int, SectionConcreteCheckResult>();

		/// <summary>The material and cross-section library the engine reads.</summary>
		public IMprlManager MprlManager { get; set; }

		/// <summary>Opens a project of the model's check sections; false for no model.</summary>
		public bool OpenIdeaProjectFromIdeaOpenModel(OpenModel openModel, string projectName, out OpenMessages messages)
		{
			messages = new OpenMessages();
			model = openModel;
			results.Clear();
			return model != null;
		}

		/// <summary>The engine's project file format is in no part: no file opens (false).</summary>
		public bool OpenIdeaProject(string fileName)
		{
			return false;
		}

		/// <summary>The engine's project file format is in no part.</summary>
		public void SaveAsIdeaProjectFile(string fileName)
		{
			throw new NotSupportedException("The RCS project file format is not available.");
		}

		public RcsProjectSummary GetProjectSummary()
		{
			var summary = new RcsProjectSummary();
			summary.Sections = GetProjectSummary(RcsProjectEnum.RcsSection).Sections;
			summary.ReinforcedCrossSections = GetProjectSummary(RcsProjectEnum.RcsReinforcedCrossSection).ReinforcedCrossSections;
			summary.CheckMembers = GetProjectSummary(RcsProjectEnum.RcsCheckMember).CheckMembers;
			return summary;
		}

		public RcsProjectSummary GetProjectSummary(RcsProjectEnum part)
		{
			OpenModel openModel = OpenedModel();
			var summary = new RcsProjectSummary();
			switch (part)
			{
				case RcsProjectEnum.RcsSection:
					summary.Sections = openModel.StagedCheckSection.Select(ToRcsSection).ToList();
					break;
				case RcsProjectEnum.RcsReinforcedCrossSection:
					summary.ReinforcedCrossSections = openModel.ReinforcedCrossSection
						.Select(rcs => new RcsReinforcedCrossSection { Id = rcs.Id, Name = rcs.Name })
						.ToList();
					break;
				case RcsProjectEnum.RcsCheckMember:
					summary.CheckMembers = openModel.CheckMember
						.Select(member => new RcsCheckMember { Id = member.Id, Name = "M " + member.Id })
						.ToList();
					break;
			}

			return summary;
		}

		/// <summary>
		/// Gives the section of the same Id the name, reinforced cross-section and member of the one
		/// given; its result is dropped. An unknown section, cross-section or member is refused.
		/// </summary>
		public RcsSection UpdateSection(RcsSection section)
		{
			StagedCheckSection checkSection = FindSection(section.Id);
			ReinforcedCrossSection reinforced = OpenedModel().ReinforcedCrossSection.FirstOrDefault(rcs => rcs.Id == section.RCSId)
				?? throw new ArgumentException($"The project has no reinforced cross-section {section.RCSId}.");
			CheckMember1D member = OpenedModel().CheckMember.FirstOrDefault(m => m.Id == section.CheckMemberId)
				?? throw new ArgumentException($"The project has no check member {section.CheckMemberId}.");
			checkSection.Description = section.Name;
			checkSection.ReinfSection = new ReferenceElement(reinforced);
			checkSection.CheckMember = new ReferenceElement(member);
			results.Remove(checkSection.Id);
			return ToRcsSection(checkSection);
		}

		/// <summary>
		/// Checks the sections of the given Ids (null: all) that have a reinforced cross-section; false
		/// when no project is open.
		/// </summary>
		public bool Calculate(IEnumerable<int> sectionIds)
		{
			if (model == null)
			{
				return false;
			}

			List<int> ids = sectionIds?.ToList();
			foreach (StagedCheckSection section in model.StagedCheckSection
				.Where(section => section.ReinfSection != null && (ids == null || ids.Contains(section.Id))))
			{
				results[section.Id] = new SectionConcreteCheckResult
				{
					SectionId = section.Id,
					ExtremeResults = section.Extremes.Select(extreme => new ConcreteCheckResults()).ToList(),
				};
			}

			return true;
		}

		/// <summary>The results of the sections of the given Ids; a section not calculated is refused.</summary>
		public IEnumerable<SectionConcreteCheckResult> GetResultOnSections(CancellationToken token, IEnumerable<int> sectionIds)
		{
			return sectionIds.Select(id => results.TryGetValue(id, out SectionConcreteCheckResult result)
				? result
				: throw new ArgumentException($"The section {id} has no result: it was not calculated.")).ToList();
		}

		/// <summary>The issues of the given Guids found in the EC2 catalogue.</summary>
		public IEnumerable<NonConformityIssue> GetNonConformityIssues(CancellationToken token, IEnumerable<Guid> issueIds)
		{
			var catalogue = new NonConformitySetupEc2().GetNonConformityIssues();
			return issueIds.Where(catalogue.ContainsKey)
				.Select(id => new NonConformityIssue { Guid = id, Description = catalogue[id].Description })
				.ToList();
		}

		/// <summary>The engine's cross-section templates are in no part.</summary>
		public RcsReinforcedCrossSection ImportReinforcedCrossSection(RcsReinforcedCrossSectionImportSetting setting, string template)
		{
			throw new NotSupportedException("The RCS cross-section templates are not available.");
		}

		/// <summary>The extremes of internal forces of the section, as XML.</summary>
		public string GetLoadingInSectionXML(int sectionId)
		{
			using (var writer = new StringWriter())
			{
				new XmlSerializer(typeof(List<StagedCheckSectionExtreme>)).Serialize(writer, FindSection(sectionId).Extremes);
				return writer.ToString();
			}
		}

		/// <summary>Replaces the extremes of the section by those of the XML; the section's result is dropped.</summary>
		public void SetLoadingInSectionXML(int sectionId, string loadingXml)
		{
			StagedCheckSection section = FindSection(sectionId);
			using (var reader = new StringReader(loadingXml))
			{
				section.Extremes = (List<StagedCheckSectionExtreme>)new XmlSerializer(typeof(List<StagedCheckSectionExtreme>)).Deserialize(reader);
			}

			results.Remove(section.Id);
		}

		/// <summary>
		/// The result of the section with the given reinforced cross-section; null before Calculate or
		/// for another section.
		/// </summary>
		public SectionConcreteCheckResult GetResultOnSection(int sectionId)
		{
			return GetResultOnSection(new List<int> { sectionId })?.FirstOrDefault();
		}

		/// <summary>The results of the sections with the given reinforced cross-sections (null: of all); null before Calculate.</summary>
		public List<SectionConcreteCheckResult> GetResultOnSection(List<int> sectionIds)
		{
			if (model == null || results.Count == 0)
			{
				return null;
			}

			return model.StagedCheckSection
				.Where(section => section.ReinfSection != null && results.ContainsKey(section.Id)
					&& (sectionIds == null || sectionIds.Contains(section.ReinfSection.Id)))
				.Select(section => results[section.Id])
				.ToList();
		}

		/// <summary>Writes the results of the given sections (null: of all) to an XML file.</summary>
		public void GetResultOnSectionXML(List<int> sectionIds, string fileName)
		{
			using (var stream = new FileStream(fileName, FileMode.Create))
			{
				new XmlSerializer(typeof(List<SectionConcreteCheckResult>)).Serialize(stream, GetResultOnSection(sectionIds) ?? new List<SectionConcreteCheckResult>());
			}
		}

		public void Dispose()
		{
			model = null;
			results.Clear();
		}

		private OpenModel OpenedModel()
		{
			return model ?? throw new InvalidOperationException("No project is open.");
		}

		private StagedCheckSection FindSection(int sectionId)
		{
			return OpenedModel().StagedCheckSection.FirstOrDefault(section => section.Id == sectionId)
				?? throw new ArgumentException($"The project has no section {sectionId}.");
		}

		private static RcsSection ToRcsSection(StagedCheckSection section)
		{
			return new RcsSection
			{
				Id = section.Id,
				Name = section.Description,
				RCSId = section.ReinfSection?.Id ?? 0,
				CheckMemberId = section.CheckMember?.Id ?? 0,
			};
		}
	}
}
