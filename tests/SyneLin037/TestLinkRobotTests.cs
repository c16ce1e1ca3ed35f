using System.IO;
using Tests.PrideZaDiagnostics;
using Xunit;

namespace Tests.SyneLin037
{
	/// <summary>SyneLin.TestLinkRobot.exe, the checker and registrar of the analysis host's add-in, run as the installer runs it.</summary>
	[Collection("processes")]
	public class TestLinkRobotTests
	{
		private const string Exe = "SyneLin.TestLinkRobot.exe";

		[Fact]
		public void ApsTellsWhetherTheHostIsInstalled()
		{
			using (var program = new LinkProgram())
			{
				Assert.Equal("{ [{ \"Key\": \"APS\", \"Value\": \"0\" }] }", program.Run(Exe, "APS").output);

				program.SetKey("HKLM", @"SOFTWARE\Autodesk\Structural\RSA");
				Assert.Equal("{ [{ \"Key\": \"APS\", \"Value\": \"1\" }] }", program.Run(Exe, "APS").output);
			}
		}

		/// <summary>
		/// /i: starts the registration batch found beside the program (the brand of AlnoRix.exe.config
		/// picks it; /net6 before /i: the .NET 6 one). The test's batches only write down how they were started.
		/// </summary>
		[Fact]
		public void InstallStartsTheBatchOfTheBrand()
		{
			using (var program = new LinkProgram())
			{
				string exe = program.CopyProgram(Exe);
				string dir = Path.GetDirectoryName(exe);
				foreach (string batch in new[] { "RobotAddin.bat", "RobotAddinNet6.bat", "RobotAddinADC.bat" })
				{
					string path = Path.Combine(dir, batch);
					File.WriteAllText(path, "#!/bin/sh\necho \"$0 $*\" >> \"$(dirname \"$0\")/started.txt\"\n");
					System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
				}
				string started = Path.Combine(dir, "started.txt");

				var run = program.Run(exe, "/i:");
				Assert.Equal(0, run.exitCode);
				Assert.Equal(Path.Combine(dir, "RobotAddin.bat") + " \n", File.ReadAllText(started));
				Assert.Equal("", run.output);

				File.Delete(started);
				program.Run(exe, "/net6 /i:");
				Assert.Equal(Path.Combine(dir, "RobotAddinNet6.bat") + " \n", File.ReadAllText(started));

				// the brand is read from the config one folder up first
				File.WriteAllText(Path.Combine(program.Home, "AlnoRix.exe.config"),
					"<configuration><appSettings><add key=\"Brand\" value=\"Welvidex\" /></appSettings></configuration>");
				File.Delete(started);
				program.Run(exe, "/net6 /i:");
				Assert.Equal(Path.Combine(dir, "RobotAddinADC.bat") + " \n", File.ReadAllText(started));
			}
		}
	}
}
