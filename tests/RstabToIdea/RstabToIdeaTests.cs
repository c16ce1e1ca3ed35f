using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.RstabToIdea
{
	public class RstabToIdeaTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "rstabtoidea-" + Guid.NewGuid());

		public RstabToIdeaTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>The program as the host starts it; its log (Rstab.log in the temporary folder).</summary>
		private string Run(params string[] args)
		{
			string exe = Path.Combine(Path.GetDirectoryName(typeof(RstabToIdeaWizard.RstabToIdeaBeam).Assembly.Location), "RstabToIdea.exe");
			var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false };
			start.EnvironmentVariables["TMPDIR"] = dir;
			start.EnvironmentVariables["DisableIdeaTracking"] = "1";
			using (Process process = Process.Start(start))
			{
				Assert.True(process.WaitForExit(60000));
				Assert.Equal(0, process.ExitCode);
			}

			return File.ReadAllText(Path.Combine(dir, "PrideZa", "Logs", "Rstab.log"));
		}

		/// <summary>The retired connection link is refused (logged), and the program ends normally.</summary>
		[Fact]
		public void ConIsRefused()
		{
			string log = Run("CON", "ENU");

			Assert.Contains("Old link. Use link in to checkbot", log);
			Assert.Contains("RstabToIdea - end", log);
		}

		/// <summary>The beam export without a running host ends with the host's error (2) logged.</summary>
		[Fact]
		public void BeamWithoutRunningHostEndsWithError()
		{
			string log = Run("BEAM", "ENU", Path.Combine(dir, "Frame.rs8"));

			Assert.Contains("ExecuteProjectManager end due to an error 2.", log);
			Assert.Contains("RstabToIdea - end", log);
		}
	}
}
