using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using SyneLin.MPRL;

namespace SyneLin.IdeaProject
{
	/// <summary>
	/// Opens the project kept in a working directory.
	/// </summary>
	public static class IdeaProjectTools
	{
		/// <summary>
		/// Database of the structural model in the working directory; its manifest is kept beside it.
		/// </summary>
		private const string StructModelDbName = "StructModel.dbs";

		/// <summary>
		/// Name the descriptors of the project's analysis models are kept under in the database.
		/// </summary>
		private const string AnalysisModelManagerName = "AnalysisModelManager";

		/// <summary>
		/// Opens the structural model database in the directory (made when there is none) and sets
		/// the model to the design code of its stored project data (the European set when it has none);
		/// the model gets the descriptors of its analysis models kept in the database (made when there
		/// are none).
		/// </summary>
		public static IServiceInputParam OpenProjectFromDir(string workingDir, IMprlManager mprl, PrideZa.ILibEntityRepository libEntityRepository, object openSettings = null, bool readOnly = false)
		{
			Directory.CreateDirectory(workingDir);
			string dbFileName = Path.Combine(workingDir, StructModelDbName);
			var manifest = new DatabaseManifest(dbFileName + ".manifest");
			var repository = new PerstRepository(dbFileName);
			var model = new StructModelFED(repository)
			{
				WorkingDirectory = workingDir,
				DbFileName = dbFileName,
				StructModelDBManifest = manifest,
				databaseManifest = manifest,
			};

			IContainer<IProjectData> projectData;
			CountryCode code = CountryCode.None;
			if (model.ContainerStorage.TryGetContainer(out projectData) && projectData.Any())
			{
				code = projectData.First().Code;
			}
			model.SetDesignCode(code, mprl);

			object analysisModelManager;
			if (!model.ContainerStorage.NamedInstanceMapTryGetValue(AnalysisModelManagerName, out analysisModelManager))
			{
				analysisModelManager = new AnalysisModelManager(repository.Storage);
				model.ContainerStorage.NamedInstanceMap.Add(AnalysisModelManagerName, analysisModelManager);
			}
			model.AnalysisModelManagerData = (IAnalysisModelManager)analysisModelManager;

			return new ServiceInputData { StructuralModel = model, StructModelWorkingDirectory = workingDir };
		}
	}
}
