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
		/// the model to the design code of its stored project data (the European set when it has none);
		/// the model gets the descriptors of its analysis models kept in the database (made when there
		/// are none).
		/// </summary>
		public static IServiceInputParam OpenProjectFromDir(string workingDir, IMprlManager mprl, PrideZa.ILibEntityRepository libEntityRepository, object openSettings = null, bool readOnly = false)
		{
			Directory.CreateDirectory(workingDir);
			string dbFileName = Path.Combine(workingDir, StructModelDbName);
			var model = new StructuralModel(dbFileName, mprl, libEntityRepository, openSettings, readOnly);

			return new ServiceInputData { StructuralModel = model, StructModelWorkingDirectory = workingDir };
		}
	}
}
