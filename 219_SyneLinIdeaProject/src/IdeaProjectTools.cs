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
		/// Opens the structural model database in the directory (made when there is none) and sets
		/// the model to the design code of its stored project data (the European set when it has none).
		/// </summary>
		public static IServiceInputParam OpenProjectFromDir(string workingDir, IMprlManager mprl, PrideZa.ILibEntityRepository libEntityRepository, object openSettings = null, bool readOnly = false)
		{
			Directory.CreateDirectory(workingDir);
			string dbFileName = Path.Combine(workingDir, StructModelDbName);
			var manifest = new DatabaseManifest(dbFileName + ".manifest");
			var model = new StructModelFED(new PerstRepository(dbFileName))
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

			return new ServiceInputData { StructuralModel = model, StructModelWorkingDirectory = workingDir };
		}
	}
}
