/*
 * Registers, checks or removes a plugin add-on file for one version of a host application found in
 * the Windows registry. RegisterAS and UnRegisterAS first reset the shared LS and APS status
 * fragments to 0. They search the Uninstall key for a product whose display name starts with one
 * of two fixed prefixes plus the version, and set APS to 1 when one has an install location. They
 * then pick a version-specific HKLM key by the exact version string, read its BinPath, and write,
 * verify or delete PrideZaAddons.xml in its Addons folder. The fragments and Errors are what
 * Program prints afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using PrideZa.Diagnostics;
using Microsoft.Win32;
using PrideZa.NetSetupHelper.Tools;

namespace SyneLin.PluginReg
{
	internal static class RegAutodeskAS
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.RegAutodeskAS");

		private static readonly string MsUnistallKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
		private static readonly string DisplayValName = @"DisplayName";
		private static readonly string InstallLocValName = @"InstallLocation";
		private static readonly string BinPathValName = "BinPath";

		/// <summary>
		/// Registry paths under HKLM, one per supported version; each must hold a BinPath value
		/// naming a folder that already exists, or the write or removal step reports the folder as
		/// missing.
		/// </summary>
		private static readonly string netAddonKeyNameFormat2020 = @"SOFTWARE\Autodesk\AutoCAD\R23.1\ACAD-3026";
		private static readonly string netAddonKeyNameFormat2021 = @"SOFTWARE\Autodesk\AutoCAD\R24.0\ACAD-4126";
		private static readonly string netAddonKeyNameFormat2022 = @"SOFTWARE\Autodesk\AutoCAD\R24.1\ACAD-5126";
		private static readonly string netAddonKeyNameFormat2023 = @"SOFTWARE\Autodesk\AutoCAD\R24.2\ACAD-6126";
		private static readonly string netAddonKeyNameFormat2024 = @"SOFTWARE\Autodesk\AutoCAD\R24.3\ACAD-7126";
		private static readonly string netAddonKeyNameFormat2025 = @"SOFTWARE\Autodesk\AutoCAD\R25.0\ACAD-8126";
		/// <summary>
		/// Placeholder text in the embedded template that is replaced with the full path of the
		/// found DLL.
		/// </summary>
		private const string ideaAssemlyId = "###IdeaConAddonPath###";
		/// <summary>
		/// Manifest resource name of the add-on template; both the 2017-style and the 2025 write
		/// paths read it.
		/// </summary>
		private const string As2017ConfigXXXResName = "SyneLin.PluginReg.AS_IdeaCon_Addon2017.xml";

		internal static int RegisterAS(string version, LinkInstallerIntegration integration)
		{
			string acadInsatallLoc = string.Empty;

			integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
			integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

			// The stripped value is used only for the registry search and messages; the dispatch
			// below compares the unstripped version. For 2019B the search looks for 2019, but no
			// branch matches 2019B, so the call ends at the not-installed message.
			string ver = version.Replace("Plugin", "");
			ver = ver.Replace("B", "");

			// OpenSubKey with false opens the key read-only. The subkey names are fetched once and
			// searched twice, and the second prefix is tried only when the first finds no install
			// location.
			using (var msKey = Registry.LocalMachine.OpenSubKey(MsUnistallKeyName, false))
			{
				string[] unistallSubKeysNames = msKey.GetSubKeyNames();

				var rgx = new Regex("^Autodesk AutoCAD " + ver, RegexOptions.IgnoreCase);
				acadInsatallLoc = FindAppInRegistry(acadInsatallLoc, msKey, rgx, unistallSubKeysNames);

				if (string.IsNullOrEmpty(acadInsatallLoc))
				{
					var rgx2 = new Regex("^Autodesk Advance Steel " + ver, RegexOptions.IgnoreCase);
					acadInsatallLoc = FindAppInRegistry(acadInsatallLoc, msKey, rgx2, unistallSubKeysNames);
				}
			}

			// Without an install location the run stops here with APS still 0 and the message
			// recorded in Errors.
			if (string.IsNullOrEmpty(acadInsatallLoc))
			{
				string msg = string.Format("AdvanceSteel {0} was not found in registry {1}", ver, MsUnistallKeyName);
				integration.Errors.Add(msg);
				Console.Error.WriteLine(msg);
				return 0;
			}

			// APS is set to 1 once the product is found; only a missing bin folder in the later
			// step sets it back to 0.
			integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

			// 2020 is passed to RegisterAS2020, which uses the 2020 registry key and a
			// PrideZa.AdvanceSteel2020.dll file name.
			if (version.Equals("2020"))
			{
				return RegisterAS2020(version, integration);
			}

			// Each branch passes on the exact version string, which also forms the DLL file name
			// searched for later.
			if (version.Equals("2021")) 
			{
				return RegisterAS2021(version, integration);
			}
			if (version.Equals("2022")) 
			{
				return RegisterAS2022(version, integration);
			}
			if (version.Equals("2023"))
			{
				return RegisterAS2023(version, integration);
			}
			if (version.Equals("2024"))
			{
				return RegisterAS2024(version, integration);
			}
			if (version.Equals("2025"))
			{
				return RegisterAS2025(version, integration);
			}

			// Reached for any version outside 2020 to 2025, including the 2016 default from
			// Program, after the product itself was found.
			Console.Error.WriteLine(string.Format("AdvanceSteel {0} is not installed on this PC", version));
			return 0;
		}

		/// <summary>
		/// Mirrors RegisterAS for the lookup and status reset, then removes the add-on file instead
		/// of writing it. Every path through it returns 0, so Program's exit code after a removal
		/// is 0.
		/// </summary>
		internal static int UnRegisterAS(string version, LinkInstallerIntegration integration)
		{
			string acadInsatallLoc = string.Empty;

			integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
			integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

			string ver = version.Replace("Plugin", "");
			ver = ver.Replace("B", "");

			using (var msKey = Registry.LocalMachine.OpenSubKey(MsUnistallKeyName, false))
			{
				string[] unistallSubKeysNames = msKey.GetSubKeyNames();

				var rgx = new Regex("^Autodesk AutoCAD " + ver, RegexOptions.IgnoreCase);
				acadInsatallLoc = FindAppInRegistry(acadInsatallLoc, msKey, rgx, unistallSubKeysNames);

				if (string.IsNullOrEmpty(acadInsatallLoc))
				{
					var rgx2 = new Regex("^Autodesk Advance Steel " + ver, RegexOptions.IgnoreCase);
					acadInsatallLoc = FindAppInRegistry(acadInsatallLoc, msKey, rgx2, unistallSubKeysNames);
				}
			}

			if (string.IsNullOrEmpty(acadInsatallLoc))
			{
				string msg = string.Format("AdvanceSteel {0} was not found in registry {1}", ver, MsUnistallKeyName);
				integration.Errors.Add(msg);
				Console.Error.WriteLine(msg);
				return 0;
			}

			integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

			// All six versions share UnRegisterASPlugin and the same file name, differing only in
			// the registry key.
			if (version.Equals("2020"))
			{
				return UnRegisterASPlugin(version, integration, netAddonKeyNameFormat2020, "PrideZaAddons.xml");
			}
			if (version.Equals("2021"))
			{
				return UnRegisterASPlugin(version, integration, netAddonKeyNameFormat2021, "PrideZaAddons.xml");
			}
			if (version.Equals("2022"))
			{
				return UnRegisterASPlugin(version, integration, netAddonKeyNameFormat2022, "PrideZaAddons.xml");
			}
			if (version.Equals("2023"))
			{
				return UnRegisterASPlugin(version, integration, netAddonKeyNameFormat2023, "PrideZaAddons.xml");
			}
			if (version.Equals("2024"))
			{
				return UnRegisterASPlugin(version, integration, netAddonKeyNameFormat2024, "PrideZaAddons.xml");
			}
			if (version.Equals("2025"))
			{
				return UnRegisterASPlugin(version, integration, netAddonKeyNameFormat2025, "PrideZaAddons.xml");
			}

			Console.Error.WriteLine(string.Format("AdvanceSteel {0} is not installed on this PC", version));
			return 0;
		}

		/// <summary>
		/// A missing version key is not added to Errors; only the message is printed.
		/// </summary>
		private static int UnRegisterASPlugin(string version, LinkInstallerIntegration integration, string netAddonKeyName, string addonXmlName = "PrideZaAddons.xml")
		{
			using (var subAddonKey = Registry.LocalMachine.OpenSubKey(netAddonKeyName, false))
			{
				if (subAddonKey != null)
				{
					// GetValue returns the empty-string default when BinPath is absent, and that
					// empty path then fails the directory check in RemoveAddonSetting.
					string binPath = (string)subAddonKey.GetValue(BinPathValName, string.Empty);
					return RemoveAddonSetting(version, binPath, integration, addonXmlName);
				}
			}

			Console.Error.WriteLine(string.Format("AdvanceSteel {0} is not installed on this PC", version));
			return 0;
		}

		private static int RemoveAddonSetting(string version, string asBinPath, LinkInstallerIntegration integration, string addonXmlName = "PrideZaAddons.xml")
		{
			if (!Directory.Exists(asBinPath))
			{
				integration.ReturnAPS = integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";
				string msg = string.Format("Directory '{0}' doesn't exists om this PC.", asBinPath);
				integration.Errors.Add(msg);
				Console.Error.WriteLine(msg);
				return 0;
			}

			// Removal goes ahead only if the version's DLL sits directly beside this assembly
			// under one of two names. Unlike FindNetFolder, it searches no framework subfolders
			// and no parent folder. A missing DLL returns 0 without touching the add-on file or
			// Errors.
			var currentAssembly = Assembly.GetExecutingAssembly();
			string linkInstallPath = Path.Combine(Path.GetDirectoryName(currentAssembly.Location), string.Format("SyneLin.AdvanceSteel{0}.dll", version));
			if (!File.Exists(linkInstallPath))
			{
				linkInstallPath = Path.Combine(Path.GetDirectoryName(currentAssembly.Location), string.Format("PrideZa.AdvanceSteel{0}.dll", version));
				if (!File.Exists(linkInstallPath))
				{
					Console.Error.WriteLine(string.Format("File '{0}' doesn't exists om this PC.", linkInstallPath));
					return 0;
				}
			}

			string addonFolder = Path.Combine(asBinPath, "Addons");

			string addonXmlPath = Path.Combine(addonFolder, addonXmlName);
			// A file that is already absent is not an error: LS stays 0 and nothing is printed.
			if (File.Exists(addonXmlPath))
			{
				File.Delete(addonXmlPath);

				Console.WriteLine(string.Format("Idea plugin for Advance Steel {0} was unregistered.", version));
				integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
			}

			return 0;
		}

		/// <summary>
		/// Opens each Uninstall subkey in order and returns the InstallLocation of the first one
		/// whose non-empty DisplayName matches positiveRgx and that has a non-empty location. A
		/// match with an empty location does not stop the search. If no subkey matches, the
		/// passed-in value comes back unchanged.
		/// </summary>
		private static string FindAppInRegistry(string acadInsatallLoc, RegistryKey unistallKey, Regex positiveRgx, string[] unistallSubKeysNames)
		{
			foreach (string item in unistallSubKeysNames)
			{
				var adksKey = unistallKey.OpenSubKey(item, false);

				// Subkeys without a DisplayName read as the empty default and are skipped.
				string appName = (string)adksKey.GetValue(DisplayValName, string.Empty);

				if (!string.IsNullOrEmpty(appName))
				{
					if (positiveRgx.IsMatch(appName))
					{
						acadInsatallLoc = (string)adksKey.GetValue(InstallLocValName, string.Empty);

						if (!string.IsNullOrEmpty(acadInsatallLoc))
						{
							break;
						}
					}
				}
			}

			return acadInsatallLoc;
		}

		/// <summary>
		/// Shared by the 2020 to 2024 wrappers. A missing version key prints a message and returns
		/// 0; otherwise BinPath, empty if absent, goes to Create2017AddonSetting.
		/// </summary>
		private static int RegisterASVersion(string version, string registryKey, LinkInstallerIntegration integration)
		{
			string acadInsatallLoc = string.Empty;

			using (var addinKey = Registry.LocalMachine.OpenSubKey(registryKey, false))
			{
				if (addinKey != null)
				{
					acadInsatallLoc = (string)addinKey.GetValue(BinPathValName, string.Empty);

					return Create2017AddonSetting(version, acadInsatallLoc, integration, "PrideZaAddons.xml");

				}
			}

			Console.Error.WriteLine(string.Format("AdvanceSteel {0} is not installed on this PC", version));

			return 0;
		}

		private static int RegisterAS2020(string version, LinkInstallerIntegration integration)
		{
			return RegisterASVersion(version, netAddonKeyNameFormat2020, integration);
		}

		private static int RegisterAS2021(string version, LinkInstallerIntegration integration)
		{
			return RegisterASVersion(version, netAddonKeyNameFormat2021, integration);
		}

		private static int RegisterAS2022(string version, LinkInstallerIntegration integration)
		{
			return RegisterASVersion(version, netAddonKeyNameFormat2022, integration);
		}

		private static int RegisterAS2023(string version, LinkInstallerIntegration integration)
		{
			return RegisterASVersion(version, netAddonKeyNameFormat2023, integration);
		}
		private static int RegisterAS2024(string version, LinkInstallerIntegration integration)
		{
			return RegisterASVersion(version, netAddonKeyNameFormat2024, integration);
		}
		
		/// <summary>
		/// Has two modes, chosen by IsCheckLS. Normal mode creates Addons if needed, fills the
		/// template's placeholder with the DLL path, and writes PrideZaAddons.xml as UTF-16,
		/// replacing any existing file; it then sets LS to 1 and returns 1. Check mode writes
		/// nothing and returns 1 only if the existing file contains that exact DLL path.
		/// </summary>
		private static int Create2017AddonSetting(string version, string asBinPath, LinkInstallerIntegration integration, string addonXmlName = "PrideZaAddons.xml")
		{
			if (!Directory.Exists(asBinPath))
			{
				integration.ReturnAPS = integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";
				string msg = string.Format("Directory '{0}' doesn't exists om this PC.", asBinPath);
				integration.Errors.Add(msg);
				Console.Error.WriteLine(msg);
				return 0;
			}

			var currentAssembly = Assembly.GetExecutingAssembly();
			// FindNetFolder throws FileNotFoundException when no probed folder holds the DLL,
			// before any file is written. The exception reaches Program's catch, leaving APS at 1
			// and LS at 0.
			string linkInstallPath = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(currentAssembly.Location), string.Format("PrideZa.AdvanceSteel{0}.dll", version));

			string addonFolder = Path.Combine(asBinPath, "Addons");

			string addonXmlPath = Path.Combine(addonFolder , addonXmlName);

			if (!integration.IsCheckLS)
			{
				if (!Directory.Exists(addonFolder))
				{
					Directory.CreateDirectory(addonFolder);
				}

				string addonXml = string.Empty;

				using (Stream stream = currentAssembly.GetManifestResourceStream(As2017ConfigXXXResName))
				using (StreamReader reader = new StreamReader(stream))
				{
					addonXml = reader.ReadToEnd();
				}

				addonXml = addonXml.Replace(ideaAssemlyId, linkInstallPath);
				File.WriteAllText(addonXmlPath, addonXml, Encoding.Unicode);

				Console.WriteLine(string.Format("Idea plugin for Advance Steel {0} was registered.", version));
				integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";

				return 1;
			}
			else
			{
				if (File.Exists(addonXmlPath))
				{
					using (FileStream fs = new FileStream(addonXmlPath, FileMode.Open, FileAccess.Read))
					{
						using (StreamReader reader = new StreamReader(fs))
						{
							string xmlFileContent = reader.ReadToEnd();
							// Contains is an ordinal, case-sensitive match, so the check succeeds
							// only when the file holds the same path text that FindNetFolder now
							// returns. A DLL moved to another probed folder reads as not
							// registered.
							if (xmlFileContent.Contains(linkInstallPath))
							{
								integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
								return 1;
							}
							else
							{
								integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
								return 0;
							}
						}
					}
				}

				integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
				return 0;
			}
		}

		/// <summary>
		/// Only 2025 goes through RegisterASNetVersion and Create2025AddonSetting.
		/// </summary>
		private static int RegisterAS2025(string version, LinkInstallerIntegration integration)
		{
			return RegisterASNetVersion(version, netAddonKeyNameFormat2025, integration);
		}

		/// <summary>
		/// Same lookup as RegisterASVersion, but hands BinPath to Create2025AddonSetting.
		/// </summary>
		private static int RegisterASNetVersion(string version, string registryKey, LinkInstallerIntegration integration)
		{
			string acadInsatallLoc = string.Empty;

			using (var addinKey = Registry.LocalMachine.OpenSubKey(registryKey, false))
			{
				if (addinKey != null)
				{
					acadInsatallLoc = (string)addinKey.GetValue(BinPathValName, string.Empty);

					return Create2025AddonSetting(version, acadInsatallLoc, integration, "PrideZaAddons.xml");
				}
			}

			Console.Error.WriteLine(string.Format("AdvanceSteel {0} is not installed on this PC", version));
			return 0;
		}

		/// <summary>
		/// Performs the same steps as Create2017AddonSetting, with the same embedded template and
		/// placeholder, so both modes and their return values match it.
		/// </summary>
		private static int Create2025AddonSetting(string version, string asBinPath, LinkInstallerIntegration integration, string addonXmlName = "PrideZaAddons.xml")
		{
			if (!Directory.Exists(asBinPath))
			{
				integration.ReturnAPS = integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";
				string msg = string.Format("Directory '{0}' doesn't exists om this PC.", asBinPath);
				integration.Errors.Add(msg);
				Console.Error.WriteLine(msg);
				return 0;
			}

			var currentAssembly = Assembly.GetExecutingAssembly();
			string linkInstallPath = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(currentAssembly.Location), string.Format("PrideZa.AdvanceSteel{0}.dll", version));

			string addonFolder = Path.Combine(asBinPath, "Addons");

			string addonXmlPath = Path.Combine(addonFolder, addonXmlName);

			if (!integration.IsCheckLS)
			{
				if (!Directory.Exists(addonFolder))
				{
					Directory.CreateDirectory(addonFolder);
				}

				string addonXml = string.Empty;

				using (Stream stream = currentAssembly.GetManifestResourceStream(As2017ConfigXXXResName))
				using (StreamReader reader = new StreamReader(stream))
				{
					addonXml = reader.ReadToEnd();
				}

				addonXml = addonXml.Replace(ideaAssemlyId, linkInstallPath);
				File.WriteAllText(addonXmlPath, addonXml, Encoding.Unicode);

				Console.WriteLine(string.Format("Idea plugin for Advance Steel {0} was registered.", version));
				integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";

				return 1;
			}
			else
			{
				if (File.Exists(addonXmlPath))
				{
					using (FileStream fs = new FileStream(addonXmlPath, FileMode.Open, FileAccess.Read))
					{
						using (StreamReader reader = new StreamReader(fs))
						{
							string xmlFileContent = reader.ReadToEnd();
							if (xmlFileContent.Contains(linkInstallPath))
							{
								integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
								return 1;
							}
							else
							{
								integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
								return 0;
							}
						}
					}
				}

				integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
				return 0;
			}
		}
	}
}
