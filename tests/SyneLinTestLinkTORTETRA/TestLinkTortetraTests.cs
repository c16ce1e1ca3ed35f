using Tests.SyneLin037;
using Xunit;

namespace Tests.SyneLinTestLinkTORTETRA
{
	/// <summary>SyneLin.TestLinkTORTETRA.exe, the checker of the host "TORTETRA" and of the link plug-in.</summary>
	[Collection("processes")]
	public class TestLinkTortetraTests
	{
		private const string Exe = "SyneLin.TestLinkTORTETRA.exe";

		[Fact]
		public void ApsAndLsReadTheInstallersKeys()
		{
			using (var program = new LinkProgram())
			{
				Assert.Equal("{ [{ \"Key\": \"APS\", \"Value\": \"0\" },{ \"Key\": \"LS\", \"Value\": \"0\" }] }", program.Run(Exe, "APS LS").output);

				// the host's installer key counts only with a product under it (either view)
				program.SetKey("HKLM", @"SOFTWARE\TORTETRA\Installer\TortetraEngineer");
				Assert.Equal("{ [{ \"Key\": \"APS\", \"Value\": \"0\" }] }", program.Run(Exe, "APS").output);
				program.SetKey("HKLM", @"SOFTWARE\TORTETRA\Installer\TortetraEngineer\24.0", "DisplayName", "Tortetra Engineer");
				Assert.Equal("{ [{ \"Key\": \"APS\", \"Value\": \"1\" },{ \"Key\": \"APS\", \"Value\": \"1\" }] }", program.Run(Exe, "APS unknown APS").output);

				// the plug-in's install folder must be the checker's folder, compared with a Windows
				// separator appended: on Linux the folder never matches (the key is read, LS stays 0)
				program.SetKey("HKLM", @"SOFTWARE\PrideZa", "CurrentInstallDir", System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
				Assert.Equal("{ [{ \"Key\": \"LS\", \"Value\": \"0\" }] }", program.Run(Exe, "LS").output);
			}
		}
	}
}
