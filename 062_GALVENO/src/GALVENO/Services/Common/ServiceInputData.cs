using System.Linq;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// The input of the services: a structural model with its working directory.
	/// </summary>
	public class ServiceInputData : IServiceInputParam
	{
		public IStructuralModel StructuralModel { get; set; }

		public string StructModelWorkingDirectory { get; set; }

		public string ProjectName { get; set; }

		public global::AnalysisModel.IAnalysisModel AnalysisModel { get; set; }

		private IProjectData projectDataSet;

		/// <summary>The project data set here, else the first record kept in the model's storage (null when none).</summary>
		public IProjectData ProjectData
		{
			set
			{
				projectDataSet = value;
			}
			get
			{
				if (projectDataSet != null)
				{
					return projectDataSet;
				}

				IContainer<IProjectData> projectData;
				if (StructuralModel != null && StructuralModel.ContainerStorage.TryGetContainer(out projectData) && projectData.Any())
				{
					return projectData.First();
				}

				return null;
			}
		}
	}
}
