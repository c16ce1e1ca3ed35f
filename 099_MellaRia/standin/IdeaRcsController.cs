// Stands in for the RCS controller (PrideZa.RcsController.IdeaRcsController), the concrete section
// check engine that 099_MellaRia drives and that no part holds: it opens a project from an open
// model and answers for each check section of the model with a result for each of its extremes;
// it works nothing out, so the results carry no check values.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Message;

namespace PrideZa.RcsController
{
	public class IdeaRcsController
	{
		private OpenModel model;
		private List<SectionConcreteCheckResult> results;

		/// <summary>Opens a project of the model's check sections; false for no model.</summary>
		public bool OpenIdeaProjectFromIdeaOpenModel(OpenModel openModel, string projectName, out OpenMessages messages)
		{
			messages = new OpenMessages();
			model = openModel;
			results = null;
			return model != null;
		}

		/// <summary>
		/// Checks the sections given by the Ids of their reinforced cross-sections (null: all); false
		/// when no project is open.
		/// </summary>
		public bool Calculate(List<int> sectionIds)
		{
			if (model == null)
			{
				return false;
			}
			results = model.StagedCheckSection
				.Where(section => section.ReinfSection != null && (sectionIds == null || sectionIds.Contains(section.ReinfSection.Id)))
				.Select(section => new SectionConcreteCheckResult
				{
					SectionId = section.ReinfSection.Id,
					ExtremeResults = section.Extremes.Select(extreme => new ConcreteCheckResults()).ToList(),
				})
				.ToList();
			return true;
		}

		/// <summary>The result of the section with the given reinforced cross-section; null before Calculate or for another section.</summary>
		public SectionConcreteCheckResult GetResultOnSection(int sectionId)
		{
			return results?.FirstOrDefault(result => result.SectionId == sectionId);
		}

		/// <summary>The results of the given sections (null: of all); null before Calculate.</summary>
		public List<SectionConcreteCheckResult> GetResultOnSection(List<int> sectionIds)
		{
			return results?.Where(result => sectionIds == null || sectionIds.Contains(result.SectionId)).ToList();
		}

		/// <summary>Writes the results of the given sections (null: of all) to an XML file.</summary>
		public void GetResultOnSectionXML(List<int> sectionIds, string fileName)
		{
			using (var stream = new FileStream(fileName, FileMode.Create))
			{
				new XmlSerializer(typeof(List<SectionConcreteCheckResult>)).Serialize(stream, GetResultOnSection(sectionIds) ?? new List<SectionConcreteCheckResult>());
			}
		}
	}
}
