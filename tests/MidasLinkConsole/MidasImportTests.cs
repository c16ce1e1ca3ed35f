using System;
using System.Globalization;
using System.IO;
using CI.Imports;
using GALVENO.Common;
using Xunit;

namespace Tests.MidasLinkConsole
{
	public class MidasImportTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "midas-" + Guid.NewGuid());

		public MidasImportTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The importer program run as its callers run it: the structural model and the K2 analysis
		/// model are written into the work dir, and its result comes back over the pipe.
		/// </summary>
		[Fact]
		public void ImporterWritesModelsAndReportsOverPipe()
		{
			string model = Path.Combine(dir, "bridge.mgt");
			File.WriteAllText(model, "*UNIT\n");
			string work = Path.Combine(dir, "work");

			IImportResult result = ImportTools.RunImporter(model, work, "MidasLinkConsole.exe", false, CultureInfo.InvariantCulture, new ImportToIDSetup());

			Assert.True(ImportStatus.OK == result.Status, result.ErrorMessage);
			Assert.True(result.IsStructModel);
			Assert.True(File.Exists(Path.Combine(work, DefaultFileNames.StructModelDatabase)));
			Assert.True(File.Exists(Path.Combine(work, DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation, "AnalysisModelK2.dbs")));
		}

		/// <summary>
		/// A missing model file: the importer reports its failure over the pipe.
		/// </summary>
		[Fact]
		public void MissingModelFileReportsError()
		{
			IImportResult result = ImportTools.RunImporter(Path.Combine(dir, "none.mcb"), Path.Combine(dir, "work"), "MidasLinkConsole.exe", false, null, null);

			Assert.True(ImportStatus.Fail == result.Status, result.ErrorMessage);
			Assert.False(result.IsStructModel);
		}
	}
}
