using System.IO;
using Tests.SyneLin037;
using Xunit;

namespace Tests.ElroLiaLinkPluginInstaller
{
	/// <summary>ElroLiaLinkPluginInstaller.exe &lt;host version&gt; &lt;installation folder&gt;, registering into a host folder of the test.</summary>
	[Collection("processes")]
	public class ElroLiaLinkPluginInstallerTests
	{
		private const string Exe = "ElroLiaLinkPluginInstaller.exe";

		[Fact]
		public void RegisteringClearsTheOldPluginAndStopsAtTheSymbolicLinks()
		{
			using (var program = new LinkProgram())
			{
				string host = Path.Combine(program.Home, "ElroLia7");
				string idea = Path.Combine(program.Home, "idea");
				Directory.CreateDirectory(Path.Combine(idea, "net48"));
				File.WriteAllText(Path.Combine(idea, "net48", "ElroLia_x64.exe.config"), "<configuration />");
				string oldPlugin = Path.Combine(host, "Plugins", "IdeaAxisVMx7PluginWrapper.dll");
				string oldAddOn = Path.Combine(host, "AddOns", "IdeaCssAddOn_x64.dll");
				Directory.CreateDirectory(Path.GetDirectoryName(oldPlugin));
				Directory.CreateDirectory(Path.GetDirectoryName(oldAddOn));
				Directory.CreateDirectory(Path.Combine(host, "Idea_x64"));
				File.WriteAllText(oldPlugin, "old");
				File.WriteAllText(oldAddOn, "old");

				// no host in the registry: nothing to do
				var run = program.Run(Exe, "7 \"" + idea + "\"");
				Assert.Equal(0, run.exitCode);
				Assert.True(File.Exists(oldPlugin));

				// the host's key (as its setup writes it) names its folder: the old plug-in files and
				// links go; the new links need kernel32's CreateSymbolicLink, which Mono lacks
				program.SetKey("HKCU", @"Software\InterCad\ElroLia7", "Path", host);
				run = program.Run(Exe, "7 \"" + idea + "\"");
				Assert.False(File.Exists(oldPlugin));
				Assert.False(File.Exists(oldAddOn));
				Assert.False(Directory.Exists(Path.Combine(host, "Idea_x64")));
				Assert.Equal(1, run.exitCode);
				Assert.Contains("Registration of Idea - Axis plugin failed.", run.error);

				// no version given
				Assert.Equal(1, program.Run(Exe, "").exitCode);
			}
		}
	}
}
