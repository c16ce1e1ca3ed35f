using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DotNetKit;
using DotNetKit.Env;
using DotNetKit.Model;
using Tekla.Environment.Api.Client;
using Tekla.Environment.Api.ContractTypes;
using Trimble.Package.Manager;
using Xunit;

namespace Tests.DotNetKit
{
	public class DotNetKitTests : IDisposable
	{
		private static readonly XNamespace Asm = "urn:schemas-microsoft-com:asm.v1";
		private readonly string dir = Path.Combine(Path.GetTempPath(), "dotnetkit-" + Guid.NewGuid().ToString("N"));

		public DotNetKitTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The host's ini is patched for an environment, a licence and a role: data and bin folders
		/// rewritten, XS_DIR dropped, licence and language added; environment and role (the role's
		/// file with the launcher's lines before it) go to the bypass ini, with the system folders found.
		/// </summary>
		[Fact]
		public void IniPatcherWritesEnvironmentLicenceAndRole()
		{
			string bin = Path.Combine(dir, "bin");
			string deployed = Path.Combine(dir, "env");
			string run = Path.Combine(dir, "run");
			string user = Path.Combine(dir, "user");
			string system = Path.Combine(dir, "system");
			foreach (string folder in new[] { bin, deployed, run, user, system })
			{
				Directory.CreateDirectory(folder);
			}
			string defaultIni = Path.Combine(bin, "TeklaStructures.ini");
			File.WriteAllLines(defaultIni, new[] { "set XSDATADIR=C:\\old\\", "set XS_DIR=C:\\x", "set XSBIN=C:\\oldbin\\", "set XS_SYSTEM=" + system });
			File.WriteAllText(Path.Combine(deployed, "steel.ini"), "set XS_ROLE_OPTION=steel");
			File.WriteAllText(Path.Combine(user, "launcher.before-role.ini"), "set XS_LAUNCHER=1");
			var environment = new TeklaDeployedEnvironment("Default", "env-1", "2024.0")
			{
				Type = VersionedBlobType.Environment,
				DeploymentPath = deployed,
				EnvIniFilePath = Path.Combine(deployed, "env.ini"),
			};
			environment.Roles.Add(new TeklaRole { RoleName = "Steel", RoleFile = "steel.ini" });
			var licence = new TeklaLicense { OrganizationId = "org", OrganizationName = "Org", LicenseId = "lic-1", DisplayName = "Full" };
			string ini = Path.Combine(run, "teklastructures.ini");
			string bypass = Path.Combine(run, "bypass.ini");

			TeklaStructuresIniPatcher.PatchTsIniFileXsDataDirWithEnvRoleAndLic(defaultIni, ini, "D:\\data\\\\", run, bin, user,
				TeklaLanguage.CreateLanguage("enu"), environment, licence, environment.Roles[0], bypassIniFile: bypass);

			string[] lines = File.ReadAllText(ini).Split(new[] { "\r\n" }, StringSplitOptions.None);
			Assert.Equal(new[] { "set XSDATADIR=D:\\data\\", "set XSBIN=" + Path.GetFullPath(bin) + "\\", "set XS_SYSTEM=" + system }, lines.Take(3));
			Assert.DoesNotContain(lines, l => l.Contains("XS_DIR=") || l.Contains("XS_DEFAULT_ROLE"));
			Assert.Contains("set XS_DEFAULT_LICENSE_ID=lic-1", lines);
			Assert.Contains("set XS_LANGUAGE=enu", lines);
			string[] bypassLines = File.ReadAllLines(bypass);
			Assert.Contains("set XS_DEFAULT_ENVIRONMENT=" + environment.EnvIniFilePath, bypassLines);
			Assert.Contains("set XS_SYSTEM=%XS_SYSTEM%;" + system, bypassLines);
			string roleIni = bypassLines.Single(l => l.StartsWith("set XS_DEFAULT_ROLE=")).Substring("set XS_DEFAULT_ROLE=".Length);
			Assert.Equal(new[] { "set XS_LAUNCHER=1", "set XS_ROLE_OPTION=steel" }, File.ReadAllLines(roleIni));
			Assert.Throws<ArgumentNullException>(() => TeklaStructuresIniPatcher.PatchTsIniFileXsDataDirWithEnvRoleAndLic(defaultIni, ini, "D:\\data", run, bin, user,
				TeklaLanguage.CreateLanguage("enu"), environment, null, null));
		}

		/// <summary>
		/// Without a bypass ini the environment and the role (the role's file) go into the host's ini.
		/// </summary>
		[Fact]
		public void IniPatcherWithoutBypassFileWritesTheRoleIntoTheIni()
		{
			string bin = Path.Combine(dir, "bin");
			string deployed = Path.Combine(dir, "env");
			string run = Path.Combine(dir, "run");
			string user = Path.Combine(dir, "user");
			foreach (string folder in new[] { bin, deployed, run, user })
			{
				Directory.CreateDirectory(folder);
			}
			string defaultIni = Path.Combine(bin, "TeklaStructures.ini");
			File.WriteAllLines(defaultIni, new[] { "set XSDATADIR=C:\\old\\" });
			File.WriteAllText(Path.Combine(deployed, "steel.ini"), "set XS_ROLE_OPTION=steel");
			var environment = new TeklaDeployedEnvironment("Default", "env-1", "2024.0")
			{
				Type = VersionedBlobType.Environment,
				DeploymentPath = deployed,
				EnvIniFilePath = Path.Combine(deployed, "env.ini"),
			};
			environment.Roles.Add(new TeklaRole { RoleName = "Steel", RoleFile = "steel.ini" });
			var licence = new TeklaLicense { OrganizationId = "org", OrganizationName = "Org", LicenseId = "lic-1", DisplayName = "Full" };
			string ini = Path.Combine(run, "teklastructures.ini");

			TeklaStructuresIniPatcher.PatchTsIniFileXsDataDirWithEnvRoleAndLic(defaultIni, ini, "D:\\data", run, bin, user,
				TeklaLanguage.CreateLanguage("enu"), environment, licence, environment.Roles[0]);

			string[] lines = File.ReadAllText(ini).Split(new[] { "\r\n" }, StringSplitOptions.None);
			Assert.Contains("set XS_DEFAULT_ENVIRONMENT=" + environment.EnvIniFilePath, lines);
			string roleIni = lines.Single(l => l.StartsWith("set XS_DEFAULT_ROLE=")).Substring("set XS_DEFAULT_ROLE=".Length);
			Assert.Equal(new[] { "set XS_ROLE_OPTION=steel" }, File.ReadAllLines(roleIni));
		}

		/// <summary>
		/// An application's config is pointed at the host's bin folder: code bases elsewhere are moved
		/// there with the master's version (binding redirect too), missing entries are added.
		/// </summary>
		[Fact]
		public void AppConfigNormaliserPointsCodeBasesAtTheBinFolder()
		{
			string bin = Path.Combine(dir, "bin");
			Directory.CreateDirectory(bin);
			string Entry(string name, string href, string version) =>
				"<dependentAssembly><assemblyIdentity name=\"" + name + "\" /><bindingRedirect oldVersion=\"0.0.0.0-" + version + "\" newVersion=\"" + version + "\" />" +
				"<codeBase version=\"" + version + "\" href=\"" + href + "\" /></dependentAssembly>";
			string Config(params string[] entries) =>
				"<configuration><runtime><assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\">" + string.Concat(entries) + "</assemblyBinding></runtime></configuration>";
			File.WriteAllText(Path.Combine(bin, "TsepFileDispatcher.exe.config"), Config(
				Entry("Tekla.Structures", "file:///" + bin + "/Tekla.Structures.dll", "2024.0.0.0"),
				Entry("Tekla.Structures.Model", "file:///" + bin + "/Tekla.Structures.Model.dll", "2024.0.0.0")));
			string exe = Path.Combine(dir, "app", "Link.exe");
			Directory.CreateDirectory(Path.GetDirectoryName(exe));
			File.WriteAllText(exe + ".config", Config(Entry("Tekla.Structures", "file:///C:/TS2023/bin/Tekla.Structures.dll", "2023.0.0.0")));

			AppConfigHelpers.NormalizeAppConfigForApplicationExe(exe, bin);

			var entries = XDocument.Load(exe + ".config").Descendants(Asm + "dependentAssembly").ToList();
			Assert.Equal(2, entries.Count);
			XElement first = entries[0];
			Assert.Equal("file:///" + bin + "/Tekla.Structures.dll", first.Element(Asm + "codeBase").Attribute("href").Value);
			Assert.Equal("2024.0.0.0", first.Element(Asm + "codeBase").Attribute("version").Value);
			Assert.Equal("0.0.0.0-2024.0.0.0", first.Element(Asm + "bindingRedirect").Attribute("oldVersion").Value);
			Assert.Equal("Tekla.Structures.Model", entries[1].Element(Asm + "assemblyIdentity").Attribute("name").Value);

			// no master config in the bin folder
			Assert.Throws<FileNotFoundException>(() => AppConfigHelpers.NormalizeAppConfigForApplicationExe(exe, dir));
		}

		/// <summary>
		/// The model's xml keeps values holding '&amp;', '&lt;' and quotes: they are read back as written.
		/// </summary>
		[Fact]
		public void ModelXmlKeepsValuesWithMarkupCharacters()
		{
			File.WriteAllText(Path.Combine(dir, "Bridge.db1"), "");
			var model = new ModelInformation { ModelPath = dir, Description = "Piers <3 & 4>", ProjectName = "\"Smith & Sons\"" };
			model.TpackPackages.Add(new TpackPackage { Name = "R&D \"kit\"", Version = "1.0" });

			Assert.True(ModelHelpers.SyncModelXml(model, "id", "Europe", "2024"));

			var read = (ModelInformation)ModelHelpers.ReadModelInformation(dir);
			Assert.Equal("Piers <3 & 4>", read.Description);
			Assert.Equal("\"Smith & Sons\"", read.ProjectName);
			Assert.Equal("Europe", read.EnvironmentName);
			Assert.Equal("R&D \"kit\"", read.TpackPackages.Single().Name);
		}
	}
}
