using System;
using PrideZa.Diagnostics;
using Xunit;

namespace Tests.PrideZaDiagnostics
{
	[Collection("log file")]
	public class IdeaLoggerTests
	{
		private readonly LogFile logFile;

		public IdeaLoggerTests(LogFile logFile)
		{
			this.logFile = logFile;
		}

		[Fact]
		public void LoggerWritesItsLineToTheLogFile()
		{
			IIdeaLogger logger = IdeaDiagnostics.GetLogger("tests.logger");
			logger.LogWarning("Beam {Name} has {Count} supports", "B1", 3);
			logger.LogError("Load failed", new InvalidOperationException("no model"));

			string text = logFile.Text();
			Assert.Contains("[WRN] tests.logger: Beam B1 has 3 supports", text);
			Assert.Contains("[ERR] tests.logger: Load failed", text);
			Assert.Contains("System.InvalidOperationException: no model", text);
		}
	}
}
