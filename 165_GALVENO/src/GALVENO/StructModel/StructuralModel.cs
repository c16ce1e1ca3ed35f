using System.IO;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using SyneLin.IdeaProject;
using SyneLin.MPRL;

namespace GALVENO.StructModel;

/// <summary>
/// The structural model kept in a database file of a working directory: opens the database (made
/// when there is none), with its manifest beside it, sets the model to the design code of its
/// stored project data (the European set when it has none) and gives it the descriptors of its
/// analysis models kept in the database (made when there are none).
/// </summary>
public class StructuralModel : StructModelFED
{
	/// <summary>
	/// Name the descriptors of the project's analysis models are kept under in the database.
	/// </summary>
	private const string AnalysisModelManagerName = "AnalysisModelManager";

	/// <summary>
	/// The Perst stand-in has no read-only mode, so readOnly opens the database writable;
	/// openSettings is not read (every caller gives null).
	/// </summary>
	public StructuralModel(string dbFileName, IMprlManager mprl, PrideZa.ILibEntityRepository libEntityRepository, object openSettings, bool readOnly)
		: base(new PerstRepository(CreateDirectoryOf(dbFileName)))
	{
		var manifest = new DatabaseManifest(dbFileName + ".manifest");
		WorkingDirectory = Path.GetDirectoryName(dbFileName);
		DbFileName = dbFileName;
		StructModelDBManifest = manifest;
		databaseManifest = manifest;

		IContainer<IProjectData> projectData;
		CountryCode code = CountryCode.None;
		if (ContainerStorage.TryGetContainer(out projectData) && projectData.Any())
		{
			code = projectData.First().Code;
		}
		SetDesignCode(code, mprl);

		object analysisModelManager;
		if (!ContainerStorage.NamedInstanceMapTryGetValue(AnalysisModelManagerName, out analysisModelManager))
		{
			analysisModelManager = new AnalysisModelManager(((PerstRepository)Repository).Storage);
			ContainerStorage.NamedInstanceMap.Add(AnalysisModelManagerName, analysisModelManager);
		}
		AnalysisModelManagerData = (IAnalysisModelManager)analysisModelManager;
	}

	private static string CreateDirectoryOf(string dbFileName)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dbFileName)));
		return dbFileName;
	}
}
