using System;
using System.IO;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Internal;
using Xunit;

namespace Tests.PrideZaDiagnostics
{
	/// <summary>The tests that read the log file share one Init of the diagnostics, in a temp folder.</summary>
	[CollectionDefinition("log file")]
	public class LogFileCollection : ICollectionFixture<LogFile>
	{
	}

	public class LogFile : IDisposable
	{
		private readonly IDisposable diagnostics;

		public LogFile()
		{
			Folder = Path.Combine(Path.GetTempPath(), "diag-tests-" + Guid.NewGuid().ToString("N"));
			diagnostics = IdeaDiagnostics.Init("tests.log", settings: new IdeaDiagnosticsSettings { LogFolder = Folder });
		}

		public string Folder { get; }

		public string Text()
		{
			return File.ReadAllText(Path.Combine(Folder, "tests.log"));
		}

		public void Dispose()
		{
			diagnostics.Dispose();
			try
			{
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
				// Tests of other collections may still be logging into the folder.
			}
		}
	}
}
