using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Tekla.Environment.Api.Client;
using Tekla.Environment.Api.ContractTypes;

namespace DotNetKit.Env
{
	/// <summary>
	/// Implementation of the common initialize ini file handling for each environment
	/// </summary>
	public static class TeklaStructuresIniPatcher
	{
		#region EnvIniFile Patch
		/// <summary>
		/// Creates the bypass ini with full role and configuration and writes the file.
		/// </summary>
		/// <param name="defaultInitFile"> default initialize ini file. </param>
		/// <param name="iniFileToWrite"> particular initialize ini file to write. </param>
		/// <param name="envBaseDir"> base folder to get environment configuration. </param>
		/// <param name="runPath"> path responsible to run the environment. </param>
		/// <param name="binDir"> bin folder of Tekla instance. </param>
		/// <param name="userIniSettingsFolder"> external specific user settings folder. </param>
		/// <param name="language"> language to be used. </param>
		/// <param name="environment"> environment to be used. </param>
		/// <param name="license"> license to be used. </param>
		/// <param name="role"> role definition to be used. </param>
		/// <param name="tsepIsolatedEnvDefinitions"> external specific extra initialize ini definitions. </param>
		/// <param name="sharingEnvTags"> flag to enable settings for sharing environment data. </param>
		/// <param name="bypassIniFile"> a bypped ini file in case if is needed. </param>
		/// <param name="isALegacyEnv">decide if the environment is legacy or its a Tekla installation</param>
		public static void PatchTsIniFileXsDataDirWithEnvRoleAndLic(string defaultInitFile, string iniFileToWrite, string envBaseDir, string runPath,string binDir, string userIniSettingsFolder, TeklaLanguage language, TeklaDeployedEnvironment environment, TeklaLicense license, TeklaRole role, Dictionary<string, string> tsepIsolatedEnvDefinitions = null, bool sharingEnvTags = false, string bypassIniFile = "", bool isALegacyEnv = false)
		{
			// The tuple is deconstructed into the main ini lines, the lines for the separate
			// bypass file, and the generated role ini path, which is empty when no role file was
			// made.
			var (iniContent, bypassContent, roleIni) = CreateABypassInitWithFullRoleAndConfiguration(defaultInitFile, envBaseDir, runPath, binDir, userIniSettingsFolder, language, environment, license, role, tsepIsolatedEnvDefinitions, sharingEnvTags, bypassIniFile);
			// Aggregate throws on an empty sequence, so this relies on the default ini having at
			// least one line. Lines are joined with CRLF and there is no trailing newline.
			File.WriteAllText(iniFileToWrite, iniContent.Aggregate((a,b) => a + "\r\n" + b));

			// The bypass file is written only when a path is given. Otherwise
			// XS_DEFAULT_ENVIRONMENT and XS_DEFAULT_ROLE go into the main ini instead.
			if (!string.IsNullOrEmpty(bypassIniFile))
			{
				File.WriteAllText(bypassIniFile, bypassContent.Aggregate((a, b) => a + "\r\n" + b));
			}

			// This runs only after both files exist on disk, because it reads the written ini and
			// the bypass file back. It appends to the bypass file, so it is skipped when
			// bypassIniFile is empty.
			if (!string.IsNullOrEmpty(roleIni) && !isALegacyEnv && !string.IsNullOrEmpty(bypassIniFile))
				AddToDefinitionsToBypassIni(iniFileToWrite, roleIni, bypassIniFile);
		}

		/// <summary>
		/// Patches a particular initialize ini file (default installation folder or user folder $/ts/versions/20.1)
		/// </summary>
		/// <param name="envBaseDir">the environment base directory that should be set as the 'XSDATADIR'</param>
		/// <param name="iniFile">The initialize ini file to be patched</param>
		/// <param name="settings">The settings of the environment</param>
		/// <exception cref="ArgumentNullException">if 'settings' is null</exception>
		public static void PatchTsIniFileOnlyXsDataDir(string envBaseDir, string iniFile, ITeklaSettings settings)
		{
			// Validate first, so nothing is read or written when settings are missing.
			if (settings == null) throw new ArgumentNullException(nameof(settings));
			//Tekla installation folder ini file
			var iniContent = CreateAIniFileWithOnlyEnvDefined(settings.GetDefaultInitFile(), envBaseDir);
			// The file is overwritten completely, not merged.
			File.WriteAllText(iniFile, iniContent);
		}
        #endregion


        /// <summary>
        /// Create a bypass ini based on the default with full role and configuration.
        /// </summary>
        /// <param name="defaultInitFile">The default ini file to base the adaptations on.</param>
        /// <param name="envBaseDir">The base environment path.</param>
        /// <param name="runPath">The path responsible to run the environment.</param>
        /// <param name="binDir">The bin directory the environment is patched against.</param>
        /// <param name="userIniSettingsFolder">The external specific user settings folder.</param>
        /// <param name="language">The language to configure the environment with.</param>
        /// <param name="environment">The environment to use.</param>
        /// <param name="license">The license to use.</param>
        /// <param name="role">The role definition to use.</param>
        /// <param name="tsepIsolatedEnvDefinitions">The external specific extra initialize ini definitions.</param>
        /// <param name="trackEnvDataTags">The flag to enable settings for sharing environment data tags.</param>
        /// <param name="bypassIniFile">The bypassed ini file to use.</param>
        public static Tuple<List<string>, List<string>, string> CreateABypassInitWithFullRoleAndConfiguration(string defaultInitFile, string envBaseDir, string runPath,string binDir, string userIniSettingsFolder, TeklaLanguage language, TeklaDeployedEnvironment environment, TeklaLicense license, TeklaRole role, Dictionary<string, string> tsepIsolatedEnvDefinitions = null, bool trackEnvDataTags = false, string bypassIniFile = "")
		{
			// The caller's arguments are checked before any file is read or any directory is
			// created. The role may be null.
			if (envBaseDir == null) throw new ArgumentNullException(nameof(envBaseDir));
			if (environment is null) throw new ArgumentNullException(nameof(environment));
			if (license == null) throw new ArgumentNullException(nameof(license));
			if (language == null) throw new ArgumentNullException(nameof(language));

			//Tekla installation folder ini file
			var lines = File.ReadAllLines(defaultInitFile);
			// The main ini contents: the default ini with XS_DIR lines dropped and XSDATADIR and
			// XSBIN rewritten, followed by the appended settings.
			List<string> defaultIniFileContent = new List<string>();
			// Gets entries only when a bypass file is requested.
			List<string> bypassContent = new List<string>();
			foreach (string line in lines)
			{
				// Any line containing "set XS_DIR=" is removed entirely, not rewritten.
				if (!line.Contains("set XS_DIR="))
				{
					// The data dir always ends with exactly one backslash. For example, "C:\Env\\"
					// becomes "C:\Env\".
					if (line.Contains("set XSDATADIR=")) defaultIniFileContent.Add("set XSDATADIR=" + envBaseDir.TrimEnd('\\') + "\\");
					else if (line.Contains("set XSBIN=")) defaultIniFileContent.Add("set XSBIN=" + Path.GetFullPath(binDir) + "\\");
					else                                 defaultIniFileContent.Add(line);
				}
			}

			// Sharing-model-folder environments get no deployment folder created here. Every other
			// type has one created before the role file is read from it.
			if (environment.Type != (VersionedBlobType?)TeklaEnvironmentType.SharingModelFolder)
			{
				Directory.CreateDirectory(environment.DeploymentPath);
			}

			// When this variable is exactly "true", fixed license-server settings replace the
			// per-user organisation license.
			var currentTeklaLicenseServer = Environment.GetEnvironmentVariable("XAT_FARMI_RUNNING");
			if (currentTeklaLicenseServer == "true")
			{
				// Server selection 1 goes with the host-based license. The else branch uses
				// selection 2 with the organisation license ids.
				defaultIniFileContent.Add("set XS_LICENSE_SERVER_SELECTION=1");
				defaultIniFileContent.Add("set XS_DEFAULT_LICENSE=Full");
				defaultIniFileContent.Add("set XS_LICENSE_SERVER_HOST=27001@licenseserver.example");
			}
			else
			{
				defaultIniFileContent.Add("set XS_DEFAULT_LICENSE_ORGANIZATION_ID=" + license.OrganizationId);
				defaultIniFileContent.Add("set XS_DEFAULT_LICENSE_ORGANIZATION_NAME=" + license.OrganizationName);
				defaultIniFileContent.Add("set XS_DEFAULT_LICENSE_ID=" + license.LicenseId);
				defaultIniFileContent.Add("set XS_DEFAULT_LICENSE=" + license.DisplayName);
				defaultIniFileContent.Add("set XS_LICENSE_SERVER_SELECTION=2");
			}
			defaultIniFileContent.Add("set XS_LANGUAGE=" + language.Name);
			// Data tags are written only when the caller asks for them and the environment is not
			// a sharing model folder.
			if (environment.Type != (VersionedBlobType?)TeklaEnvironmentType.SharingModelFolder && trackEnvDataTags) defaultIniFileContent.Add("set XS_SHARING_WRITE_ENV_DATA_TAGS=true");

			// The flag is written back into the ini so the launched process sees the same mode.
			if (currentTeklaLicenseServer == "true") defaultIniFileContent.Add("set XAT_FARMI_RUNNING=true");


			// XS_DEFAULT_ENVIRONMENT goes into exactly one of the two files, never both.
			if (!string.IsNullOrEmpty(bypassIniFile))
			{
				bypassContent.Add("set XS_DEFAULT_ENVIRONMENT=" + environment.EnvIniFilePath);
			}
			else
			{
				defaultIniFileContent.Add("set XS_DEFAULT_ENVIRONMENT=" + environment.EnvIniFilePath);
			}

			//Tekla environment
			var rand = new Random((int)DateTime.Now.Ticks);
			// Gives a five-digit suffix from 10000 to 99998, since the upper bound is exclusive.
			// Two runs in the same tick get the same seed and so the same file name.
			var hash = rand.Next(10000, 99999);

			// Example: with hash 12345 the file is runPath\role-12345.ini.
			var roleIni = Path.Combine(runPath, string.Format("role-{0}.ini", hash));

			// A role ini is produced when there is a role, or when there are extra definitions
			// even without a role. In that case the file starts empty.
			if (!(role is null) || (tsepIsolatedEnvDefinitions != null && tsepIsolatedEnvDefinitions.Any()))
			{
				// The role file path is taken relative to the deployment path. A null RoleFile
				// makes the path the deployment folder itself.
				var roleData = role is null ? string.Empty : File.ReadAllText(Path.Combine(environment.DeploymentPath, role.RoleFile ?? ""), Encoding.Default);

				// This overwrites any earlier file with the same name.
				File.WriteAllText(roleIni, roleData, Encoding.Default);

				// Must run before the extra definitions are appended, because it rewrites the
				// whole file with the launcher lines first.
				AddLauncherBeforeRoleIniDefinitions(roleIni, userIniSettingsFolder);

				// XS_DEFAULT_ROLE follows the same rule as XS_DEFAULT_ENVIRONMENT: it goes into
				// the bypass file if there is one, otherwise into the main ini.
				if (!string.IsNullOrEmpty(bypassIniFile))
				{
					bypassContent.Add("set XS_DEFAULT_ROLE=" + roleIni);
				}
				else
				{
					defaultIniFileContent.Add("set XS_DEFAULT_ROLE=" + roleIni);
				}

				if (tsepIsolatedEnvDefinitions != null)
				{
					// Parses the main ini as built so far, so search-path lookups see the
					// rewritten XSDATADIR.
					IIniFileParserHelper baseIniFileParser = new IniFileParserHelper(new FileReader(defaultIniFileContent.ToArray()));

					// The stream is opened in append mode, so the role and launcher lines already
					// in the file are kept.
					using (var writeTextStream = new StreamWriter(roleIni, true, Encoding.Default))
					{
						// Keeps the first appended definition off the last line of the existing
						// role text.
						writeTextStream.WriteLine();

						foreach (var tsepIsolatedDefinition in tsepIsolatedEnvDefinitions)
						{
							//check all possible values out, and verify if is a subpath, if so pass the full path into the new roleIni
							if (tsepIsolatedDefinition.Key.Equals("TO_BE_PROCESSED_ENV_TARGET"))
							{
								// Collected separately so duplicates across the seventeen options
								// are removed before anything is written.
								List<string> tsepSharedIniUnknownAdvancedPathsDefinitions = new List<string>();

								// Several paths may be separated by ';'. Empty entries are
								// skipped.
								var tsepUnknownPathsToMerge = tsepIsolatedDefinition.Value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
								foreach (var unknownPathToMap in tsepUnknownPathsToMerge)
								{
									// Each path is tested against every option below. A path can
									// therefore add lines for several options.
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_SYSTEM", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_INP", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_APPLICATIONS_PATH", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_MACRO_DIRECTORY", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_EXTENSION_DIRECTORY", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "DXK_SYMBOLPATH", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "DAK_BMPPATH", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_CLONING_TEMPLATE_DIRECTORY", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_DRIVER", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_MODEL_TEMPLATE_DIRECTORY", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_PROFDB", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_TEMPLATE_DIRECTORY_SYSTEM", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_TEMPLATE_DIRECTORY", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_TPLED_INI", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_EXTERNAL_EXCEL_DESIGN_PATH", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_UEL_IMPORT_FOLDER", envBaseDir);
									ProcessAdvancedOptionForSubPaths(baseIniFileParser, tsepSharedIniUnknownAdvancedPathsDefinitions, unknownPathToMap, "XS_DEFAULT_BREP_PATH", envBaseDir);
								}

								foreach (var tsepSharedIniAdvancedPath in tsepSharedIniUnknownAdvancedPathsDefinitions)
								{
									writeTextStream.WriteLine(tsepSharedIniAdvancedPath);
								}

								// This special key is never written literally as a variable.
								continue;
							}

							var allPathsFound = tsepIsolatedDefinition.Value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

							foreach (var pathFound in allPathsFound)
							{
								// Folders that do not exist are dropped silently.
								if (!Directory.Exists(pathFound))
									continue;

								// Appends to the inherited value. For example, "set
								// XS_MACRO_DIRECTORY=%XS_MACRO_DIRECTORY%;D:\m".
								writeTextStream.WriteLine("set " + tsepIsolatedDefinition.Key + "=%" + tsepIsolatedDefinition.Key + "%;" + pathFound);
							}
						}
					}
				}
			}
			else
			{
				roleIni = string.Empty;
			}

			defaultIniFileContent.Add("set XS_LAUNCHER=TRUE");

			return new Tuple<List<string>, List<string>, string>(defaultIniFileContent, bypassContent, roleIni);
		}
		/// <summary>
		/// Process and retrive all the absolute path for a given define option
		/// </summary>
		/// <param name="iniParser">The ini parser</param>
		/// <param name="defaultIniFileContent">The content to refine</param>
		/// <param name="tsepUnknownPathToMerge">The path to merge</param>
		/// <param name="advancedOption">The advanced option</param>
		/// <param name="baseXsDataDir">The base xs data dir</param>
		internal static void ProcessAdvancedOptionForSubPaths(IIniFileParserHelper iniParser, List<string> defaultIniFileContent, string tsepUnknownPathToMerge, string advancedOption, string baseXsDataDir)
		{
			// Multiple values of the option are separated by ';'. An empty option gives one empty
			// entry, which the child check skips.
			var subPath = IsPathAChildOfTheDefinedOptionsPaths(iniParser.ReadProperty(advancedOption).Split(new char[] { ';' }), tsepUnknownPathToMerge, baseXsDataDir);

			// Only existing folders are added.
			if (!string.IsNullOrEmpty(subPath) && Directory.Exists(subPath))
			{
				var lineToAdd = "set " + advancedOption + "=%" + advancedOption + "%;" + subPath;
				// Exact-text duplicates are not added a second time.
				if (!defaultIniFileContent.Any((x => x.Equals(lineToAdd))))
					defaultIniFileContent.Add(lineToAdd);
			}
		}
		/// <summary>
		/// Checks if the path is a child of the defined options paths
		/// </summary>
		/// <param name="allPathsToConsider">All paths to consider</param>
		/// <param name="pathToMap">The path to map with</param>
		/// <param name="baseXsDataDir">The base xs data dir</param>
		/// <returns>The child path</returns>
		private static string IsPathAChildOfTheDefinedOptionsPaths(string[] allPathsToConsider, string pathToMap, string baseXsDataDir)
		{
			// The first option path that matches wins. Order in the ini decides the result.
			foreach (var literalOption in allPathsToConsider)
			{
				//clean the option path to find a match
				var literalOptionCleaned = literalOption.Replace(baseXsDataDir, string.Empty).Trim('\\').Trim('/');

				//anything to consider?
				if (string.IsNullOrEmpty(literalOptionCleaned) || literalOptionCleaned.Equals(".")) continue;

				//YES
				if (pathToMap.IndexOf(literalOptionCleaned, StringComparison.InvariantCultureIgnoreCase) >= 0)
				{
					// The match is case-insensitive. The returned prefix keeps the casing of
					// pathToMap, and the suffix keeps the casing of the option.
					int idx = pathToMap.IndexOf(literalOptionCleaned, StringComparison.InvariantCultureIgnoreCase);

					//splits the base path and the sub path of the advanced option
					var sub1 = pathToMap.Substring(0, idx) + literalOptionCleaned;

					// Example: option "%XSDATADIR%\system" with base "%XSDATADIR%" cleans to
					// "system". With path "D:\x\system\sub" this returns "D:\x\system".
					return sub1;
				}
			}

			// No match, or only empty or "." options, yields an empty string.
			return string.Empty;
		}

		/// <summary>
		/// Creates a ini file with only environment defined.
		/// </summary>
		/// <param name="defaultInitFile">The default ini file to base it on.</param>
		/// <param name="envBaseDir">The environment base dir.</param>
		/// <returns>Ini file as string with only environment defined.</returns>
		internal static string CreateAIniFileWithOnlyEnvDefined(string defaultInitFile, string envBaseDir)
		{
			// Unlike the full patch, this matches the bare names. Any line mentioning XS_DIR is
			// dropped, and any line mentioning XSDATADIR is replaced.
			var lines = File.ReadAllLines(defaultInitFile);
			var content = new List<string>();
			foreach (var line in lines)
			{
				if (!line.Contains("XS_DIR"))
				{
					// envBaseDir is used exactly as given here, with no trailing backslash added.
					if (line.Contains("XSDATADIR")) content.Add("set XSDATADIR=" + envBaseDir);
					else                            content.Add(line);
				}
			}
			// Throws if the default ini has no lines.
			var iniFileContent = content.Aggregate((a, b) => a + "\r\n" + b);
			return iniFileContent;
		}

		/// <summary>
		/// Adds to definitions to bypassIni. 
		/// Some runner processes require that the state of the Tekla environment be in the original ini file:
		/// Part of the RoleIni definition will be added to the Bypass file.
		/// </summary>
		/// <param name="iniFileToWrite"> the working Ini file in which the env defined will be added. </param>
		/// <param name="roleIniFile"> role (ini) file to read the definitions from to add to the working Ini file and the bypass one. </param>
		/// <param name="bypass"> bypass file to modify the definitions from roleIni.</param>
		internal static void AddToDefinitionsToBypassIni(string iniFileToWrite, string roleIniFile, string bypass)
		{
			// A temporary copy of ini plus bypass content, so one parse sees both files'
			// definitions.
			var bypassIniReportTempFile = iniFileToWrite + ".bypass";
			File.WriteAllText(bypassIniReportTempFile, File.ReadAllText(iniFileToWrite));
			File.AppendAllText(bypassIniReportTempFile, File.ReadAllText(bypass));

			var iniParserHelper = new IniFileParserHelper(new FileReader(bypassIniReportTempFile));

			// Only the folders that exist are kept. The queries are deferred, so the checks run
			// when Any and Join enumerate them.
			var definitionsFoundInBypass = iniParserHelper.ReadProperty("XS_SYSTEM").Split(new char[] { ';' }).Where(x => Directory.Exists(x));
			var macroDefinitionsFoundInBypass = iniParserHelper.ReadProperty("XS_MACRO_DIRECTORY").Split(new char[] { ';' }).Where(x => Directory.Exists(x));
			var inpDefinitionsFoundInBypass = iniParserHelper.ReadProperty("XS_INP").Split(new char[] { ';' }).Where(x => Directory.Exists(x));

			// Read but not used below.
			var envReplacement = File.ReadAllLines(roleIniFile);

			var definitionsToBypassIni = new List<string>();

			// Separates the appended block from the existing bypass content.
			definitionsToBypassIni.Add("\r\n");

			if (definitionsFoundInBypass.Any()) definitionsToBypassIni.Add("set XS_SYSTEM=%XS_SYSTEM%;" + string.Join(";", definitionsFoundInBypass));

			if (macroDefinitionsFoundInBypass.Any()) definitionsToBypassIni.Add("set XS_MACRO_DIRECTORY=%XS_MACRO_DIRECTORY%;" + string.Join(";", macroDefinitionsFoundInBypass));

			if (inpDefinitionsFoundInBypass.Any()) definitionsToBypassIni.Add("set XS_INP=%XS_INP%;" + string.Join(";", inpDefinitionsFoundInBypass));

			// Appends to, not replaces, the bypass file written earlier.
			File.AppendAllLines(bypass, definitionsToBypassIni);

			// Not reached if an earlier step throws, so the .bypass file would be left behind.
			File.Delete(bypassIniReportTempFile);
		}

		/// <summary>
		/// Puts the user's launcher.before-role.ini lines at the top of the role ini, so role
		/// definitions that follow take precedence.
		/// </summary>
		private static void AddLauncherBeforeRoleIniDefinitions(string runRoleIni, string userIniSettingsFolder)
		{
			var launchPreCustomIniDefinitions = Path.Combine(userIniSettingsFolder, "launcher.before-role.ini");

			// The file is optional. The role ini stays untouched when it is absent.
			if (!File.Exists(launchPreCustomIniDefinitions))
				return;

			var definitions = File.ReadAllLines(launchPreCustomIniDefinitions);

			List<string> runRoleIniDefinitions = File.ReadAllLines(runRoleIni).ToList();

			runRoleIniDefinitions.InsertRange(0, definitions);

			File.WriteAllLines(runRoleIni, runRoleIniDefinitions);
		}
	}
}
