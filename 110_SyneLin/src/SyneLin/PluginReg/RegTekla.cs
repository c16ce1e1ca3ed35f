/*
 * Registers a link into a Tekla installation. It finds the install and environment folders through
 * the Windows registry and writes macro sources, built from embedded resource templates, into each
 * environment's macros\modeling folder. It also writes a config for the companion exe beside this
 * assembly, then adds or replaces a custom tab in the user's ribbon XML files. RegisterTekla runs
 * these steps in order and reports the outcome twice: as an int (1 or 0) and as JSON status
 * strings on the integration object. UpdateRibbonSettings splices the tab into each ribbon file,
 * and AdaptIdeaTabXml fills the tab template's placeholders before any write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace SyneLin.PluginReg {
    static class RegTekla {
        #region class constants

        /// <summary>
        /// Uninstall key that is scanned when no install directory is passed; subkeys whose
        /// DisplayName starts with "Tekla Structures &lt;version&gt;" are candidates.
        /// </summary>
        const String MsUnistallKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        /// <summary>
        /// {0} is the version string. The Wow6432Node form is chosen only for versions starting
        /// with "21.", and the plain form for all others.
        /// </summary>
        const String TeklaEnvKeyWowNameFormat = @"SOFTWARE\Wow6432Node\Tekla\Structures Environments\{0}\setup\Common";
        const String TeklaEnvKeyNameFormat = @"SOFTWARE\Tekla\Structures Environments\{0}\setup\Common";
        const String DisplayValName = "DisplayName";
        const String InstallLocValName = "InstallLocation";

        const String TeklaMacroResName = "SyneLin.PluginReg.TeklaMacro.txt";
        const String TeklaMacro_AISC_ResName = "SyneLin.PluginReg.TeklaMacroAISC.txt";
        const String TeklaMacro_CANADA_ResName = "SyneLin.PluginReg.TeklaMacroCanada.txt";
        const String TeklaMacro_RUSSIAN_ResName = "SyneLin.PluginReg.TeklaMacroRussian.txt";
        const String TeklaMacro_CT_ResName = "SyneLin.PluginReg.TeklaMacroCT.txt";

        ///For some reason Idea_Log cs file has to be before Idea_UI file in plugin installation folder otherwise Error occurs (in other case, Ideal_UI has to depend on Idea_Log plugin)
        const String TeklaMacro_Log_ResName = "SyneLin.PluginReg.TeklaMacro_Log.txt";
        const String TeklaMacro_UI_ResName = "SyneLin.PluginReg.TeklaMacro_UI.txt";

        const String TeklaMacroBmpResName = "SyneLin.PluginReg.IdeaCBFEM.bmp";
        const String TeklaMacroUSBmpResName = "SyneLin.PluginReg.IdeaCBFEM_US.bmp";
        const String TeklaMacroCTBmpResName = "SyneLin.PluginReg.IdeaCBFEM_CT.bmp";


		/// <summary>
		/// TeklaCBFEM.exe.config
		/// </summary>
		const String TeklaCBFEMConfigName = "SyneLin.TeklaCBFEM.exe.config";

        /// <summary>
        /// Tekla 2017/macro/modeling/IdeaCBFEM_210.config
        /// </summary>
        const String TeklaCBFEMConfig210ResName = "SyneLin.PluginReg.TeklaCBFEM_210.config";
        /// <summary>
        /// Config templates: the 2017i variant is used for "2018", "Partner 2018" and "2018i", and
        /// the xxx variant for every other version.
        /// </summary>
        const String TeklaCBFEMConfigXXXResName = "SyneLin.PluginReg.TeklaCBFEM_xxx.config";
        const String TeklaCBFEMConfig2017iXXXResName = "SyneLin.PluginReg.TeklaCBFEM_2017i_xxx.config";

        const String TeklaCustTabXmlResName = "SyneLin.PluginReg.CustomTab.xml";

        /// <summary>
		/// Idea menu's item command text
		/// </summary>
		const String IdeaLinkCmdName = "IdeaCBFEM";
        const String EnCommandId = "###MACRO_EN###";
        const String StartIdeaFileName = "IdeaCBFEM.cs";

        const String Idea_AISC_LinkCmdName = "IdeaCBFEM_AISC";
        const String AiscCommandId = "###MACRO_AISC###";
        const String StartIdea_AISC_FileName = "IdeaCBFEM_AISC.cs";

        const String Idea_CANADA_LinkCmdName = "IdeaCBFEM_CANADA";
        const String CanadaCommandId = "###MACRO_CANADA###";
        const String StartIdea_CANADA_FileName = "IdeaCBFEM_CANADA.cs";

        const String Idea_RUSSIAN_LinkCmdName = "IdeaCBFEM_RUSSIAN";
        const String RussianCommandId = "###MACRO_RUSSIAN###";
        const String StartIdea_RUSSIAN_FileName = "IdeaCBFEM_RUSSIAN.cs";

        const String Idea_CT_LinkCmdName = "IdeaCBFEM_CT";
        const String StartIdea_CT_FileName = "IdeaCBFEM_CT.cs";

        const String Idea_UI_LinkCmdName = "IdeaCBFEM_UI";
        /// <summary>
        /// UiCommandId, LogCommandId, PluginDetailedCommandId and PluginCommandId are placeholders
        /// in the ribbon templates that AdaptIdeaTabXml replaces with formatted macro commands.
        /// </summary>
        const String UiCommandId = "###MACRO_UI###";
        const String StartIdea_UI_FileName = "IdeaCBFEM_UI.cs";

        const String Idea_Log_CmdName = "IdeaCBFEM_Log";
        const String LogCommandId = "###MACRO_LOG###";
        const String StartIdea_Log_FileName = "IdeaCBFEM_Log.cs";

        const String Idea_Plugin_Detailed_LinkCmdName = "IdeaCBFEM_PLUGIN_DETAILED";
        const String PluginDetailedCommandId = "###MACRO_PLUGIN_DETAILED###";
        const String StartIdea_Plugin_Detailed_FileName = "IdeaCBFEM_PLUGIN_DETAILED{0}.cs";

        const String Idea_Plugin_LinkCmdName = "IdeaCBFEM_PLUGIN";
        const String PluginCommandId = "###MACRO_PLUGIN###";
        const String StartIdea_Plugin_FileName = "IdeaCBFEM_PLUGIN{0}.cs";

        /// <summary>
        /// string in config file to be replced with assembly full path
        /// </summary>
        const String ideaAssemlyId = "###MacroFileName###";
        /// <summary>
        /// string in config file to be replaced with Tekla actual version (e.g. "2016.0.0.0" for Tekla 2016, "2017.0.0.0" for Tekla 2017)
        /// </summary>
        const String newTeklaAssemblyId = "###TeklaNewVer###";

        /// <summary>
        /// Names in expanded "{namespace}localname" form, so the namespace is part of each name.
        /// </summary>
        const string Asm1NameSpace = "{urn:schemas-microsoft-com:asm.v1}";

        const string AssemblyBindingXName = Asm1NameSpace + "assemblyBinding";
        const string dependAssemblyXName = Asm1NameSpace + "dependentAssembly";
        const string assemblyIdentityXName = Asm1NameSpace + "assemblyIdentity";
        const string bindingRedirectXName = "{urn:schemas-microsoft-com:asm.v1}bindingRedirect";
        const string TeklaPublicToken = "2f04dbe497b71114";

        const string Tekla2016iRibbonFileName = "albl_up_Full--main_menu.xml";
        const string Tekla2016iRibbonResName = "SyneLin.PluginReg.Ribbons.r2017.albl_up_Full--main_menu.xml";
        const string Tekla2016iIdeaTabResName = "SyneLin.PluginReg.Tekla2016iRibbonTab.txt";
		/// <summary>
		/// string in  Tekla2016iIdeaTabResName to be replaced by actual folder of CBFEM plugin (TeklaCBFEM)
		/// </summary>
		const String ideaConPathId = "###IDEACONPATH###";

        /// <summary>
        /// Both take a macro command name; for "IdeaCBFEM_UI" they give "Macro.IdeaCBFEM_UI" and
        /// "Macro.CatalogMacroModelingItem?IdeaCBFEM_UI". The second form is used for the 2018
        /// versions.
        /// </summary>
        const string CommandFormat2016i = @"Macro.{0}";
        const string CommandFormat2017 = @"Macro.CatalogMacroModelingItem?{0}";

        #endregion

        /// <summary>
        /// Returns 1 on a finished install or a positive link check, and 0 otherwise. version is
        /// the string used in registry and folder names, such as "2017", "2018i", "Partner 2018" or
        /// "21.1". An empty teklaInstallDir means the install folder is looked up in the registry.
        /// </summary>
        internal static int RegisterTekla( string version , string teklaInstallDir, LinkInstallerIntegration integration)
		{
			var assembly = Assembly.GetExecutingAssembly();
			// The exe and its config are expected next to the executing assembly; the full exe
			// path is what gets written into the macros and later searched for by the LS check.
			String teklaCbFemExeName = "SyneLin.TeklaCBFEM2017.exe";
			String teklaCbFemExeConfigName = "SyneLin.TeklaCBFEM2017.exe.config";
            String teklaCbFemExePath = Path.Combine(Path.GetDirectoryName(assembly.Location), teklaCbFemExeName);
			String teklaCbFemExeConfigPath = Path.Combine(Path.GetDirectoryName(assembly.Location), teklaCbFemExeConfigName);

			Console.WriteLine("Registering Tekla v {0}", version);

            // Both statuses start at 0, so every early return below reports failure unless a
            // status was raised first.
            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

            string newTeklaVer = version + ".0.0";
			if (version.Equals("2018") || version.Equals("Partner 2018"))
			{
				newTeklaVer = "2018.0.0.0";
			}
			else if (version.Equals("2018i"))
			{
				newTeklaVer = "2018.1.0.0";
			}

			// ------------------------------------------------------------------------
			// LOCATE TEKLA MACRO DIRECTORY

			string teklaDir = string.Empty;
			if (string.IsNullOrEmpty(teklaInstallDir))
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(MsUnistallKeyName, false))
				{
					// Anchored at the start and case-insensitive, so "2018i" matches a display
					// name such as "Tekla Structures 2018i ...".
					Regex teklaRx = new Regex(String.Format("^Tekla Structures {0}", version), RegexOptions.IgnoreCase);
					string[] subKeyNames = key.GetSubKeyNames();
					foreach (string subKeyName in subKeyNames)
					{
						RegistryKey subKey = key.OpenSubKey(subKeyName, false);
						String displayName = (String)subKey.GetValue(DisplayValName, String.Empty);
						if (false == String.IsNullOrEmpty(displayName))
						{
							if (teklaRx.IsMatch(displayName))
							{
								String installLoc = (String)subKey.GetValue(InstallLocValName, String.Empty);
								if (false == String.IsNullOrEmpty(installLoc))
								{
									// If the install location already contains the version, it is
									// used as is. Otherwise the version folder is appended with
									// "Partner " stripped, so "Partner 2018" under C:\T gives
									// C:\T\2018.
									if (installLoc.Contains(version))
									{
										teklaDir = installLoc;
									}
									else
									{
										teklaDir = Path.Combine(installLoc, version);
										if (version.Contains("Partner"))
										{
											teklaDir = Path.Combine(installLoc, version.Replace("Partner ", string.Empty));
										}
									}
									// The scan stops at the first candidate folder that exists. A
									// non-existent candidate can stay in teklaDir and is then
									// rejected by the existence check below.
									if (Directory.Exists(teklaDir))
									{
										break;
									}
								}
							}
						}
					}
					if (String.IsNullOrEmpty(teklaDir))
					{
						Console.Error.WriteLine("Tekla Structures v {0} was not found in Windows Registry '{1}'", version, MsUnistallKeyName);
						return 0;
					}
				}
			}
			else
			{
				teklaDir = teklaInstallDir;
			}

			if (!Directory.Exists(teklaDir))
			{
				Console.Error.WriteLine("Directory '{0}' doesn't exists", teklaDir);
				return 0;
			}

			Console.WriteLine("Tekla installation directory found at '{0}'", teklaDir);
			string teklaEnvKeyName = string.Empty;
			// For Partner versions the word moves to the end, so "Partner 2018" reads
			// "...Structures Environments\2018 Partner\setup\Common".
			if (version.StartsWith("21."))
			{
				teklaEnvKeyName = string.Format(TeklaEnvKeyWowNameFormat, version);
			}
			else
			{
				teklaEnvKeyName = string.Format(TeklaEnvKeyNameFormat, version);
				if (version.Contains("Partner"))
				{
					teklaEnvKeyName = string.Format(TeklaEnvKeyNameFormat, version.Replace("Partner " ,  string.Empty) + " Partner");
				}
				
			}
			string teklaMacroDefaultEnv = string.Empty;
			
            List<string> macroModelingDirs = new List<string>();

			// The 64-bit view is opened explicitly, so the key paths are read from that view
			// whatever the bitness of the process.
			using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
			{
				using (RegistryKey teklaEnvKey = key.OpenSubKey(teklaEnvKeyName, false))
				{
					if (teklaEnvKey == null)
					{
						Console.Error.WriteLine("Registry key 'HKEY_LOCAL_MACHINE\\{0}' doesn't exists", teklaEnvKeyName);
						return 0;
					}

                    // Environments root is EnvDir plus "<version>\Environments" without "Partner
                    // ", e.g. EnvDir D:\Env and "Partner 2018" give D:\Env\2018\Environments. Each
                    // subfolder that has macros\modeling is collected once.
                    string teklaEnvsDir = Path.Combine(teklaEnvKey.GetValue("EnvDir", String.Empty).ToString(), String.Format(@"{0}\Environments", version.Replace("Partner ", string.Empty)));
                    if (!Directory.Exists(teklaEnvsDir))
                    {
                        Console.Error.WriteLine("Directory '{0}' doesn't exists", teklaEnvsDir);
                        return 0;
                    }
                    string[] tmpTeklaEnvDirs = Directory.GetDirectories(teklaEnvsDir);
					foreach (var tmpTeklaEnvDir in tmpTeklaEnvDirs)
					{
						String tmpMacroModelingDir = Path.Combine(tmpTeklaEnvDir.ToString(), @"macros\modeling");
						if (Directory.Exists(tmpMacroModelingDir) && !macroModelingDirs.Contains(tmpMacroModelingDir))
						{
							Console.WriteLine("Tekla macro directory found at '{0}'", tmpMacroModelingDir);
							macroModelingDirs.Add(tmpMacroModelingDir);
						}
					}
				}
			}

            if (macroModelingDirs.Count == 0)
            {
				Console.Error.WriteLine("Enviroment directories doesn't exists");
				return 0;
			}

            // APS becomes 1 as soon as at least one macro folder exists, and it stays 1 even if a
            // later step fails.
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

            // Only when neither check flag is set, earlier macro files are removed from every
            // macro folder. "IdeaCBFEM.*" matches IdeaCBFEM.cs and any other extension. The first
            // failure stops the run with 0.
            if (!integration.IsCheckAPS && !integration.IsCheckLS)
            {
				try
				{
					foreach (string dir in macroModelingDirs)
					{

						foreach (var file in Directory.EnumerateFiles(dir, @"IdeaCBFEM.*"))
						{
							File.Delete(file);
						}

						foreach (var file in Directory.EnumerateFiles(dir, @"IdeaCBFEM_AISC.*"))
						{
							File.Delete(file);
						}

						foreach (var file in Directory.EnumerateFiles(dir, @"IdeaCBFEM_CANADA.*"))
						{
							File.Delete(file);
						}

						foreach (var file in Directory.EnumerateFiles(dir, @"IdeaCBFEM_RUSSIAN.*"))
						{
							File.Delete(file);
						}

						foreach (var file in Directory.EnumerateFiles(dir, @"IdeaCBFEM_CT.*"))
						{
							File.Delete(file);
						}

						foreach (var file in Directory.EnumerateFiles(dir, @"IdeaCBFEM_Log.*"))
						{
							File.Delete(file);
						}
					}

				}

				catch (Exception exc)
				{
					Console.Error.WriteLine(exc.Message);
					return 0;
				}
			}

			// LS check: reports linked when any folder's UI macro contains the current exe path
			// and the exe config exists. It returns here in every case, so check mode writes
			// nothing.
			if (integration.IsCheckLS)
			{
				foreach (string dir in macroModelingDirs)
				{
					string ideaGuiMacro = Path.Combine(dir, StartIdea_UI_FileName);
					if (File.Exists(ideaGuiMacro) && File.Exists(teklaCbFemExeConfigPath))
					{
						using (var filestream = new FileStream(ideaGuiMacro, FileMode.Open, System.IO.FileAccess.Read))
						{
							using (var streamReader = new StreamReader(filestream, System.Text.Encoding.UTF8, true))
							{
								if (streamReader.ReadToEnd().Contains(teklaCbFemExePath))
								{
									integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
									return 1;
								}
							}
						}
					}
				}
				return 0;
			}

			try
			{
                string macroCtPath;
                string macroLogPath;
                string macroGuiPath;



                foreach (string dir in macroModelingDirs)
                {

					Path.Combine(dir, StartIdeaFileName); 
					Path.Combine(dir, StartIdea_AISC_FileName);
					Path.Combine(dir, StartIdea_CANADA_FileName);
					Path.Combine(dir, StartIdea_RUSSIAN_FileName);

					// Each macro folder receives the CT, Log and UI macros. In every template,
					// ideaAssemlyId is replaced by the full exe path, and the file is written as
					// UTF-16 (Encoding.Unicode).
					macroCtPath = Path.Combine(dir, StartIdea_CT_FileName);
					macroLogPath = Path.Combine(dir, StartIdea_Log_FileName);
					macroGuiPath = Path.Combine(dir, StartIdea_UI_FileName);
					//IdeaCBFEM_CT.cs

					string tmpString;

					// A resource missing from the assembly makes this read throw; the outer catch
					// turns that into a return of 0.
					using (Stream stream = assembly.GetManifestResourceStream(TeklaMacro_CT_ResName))
					using (StreamReader reader = new StreamReader(stream))
					{
						tmpString = reader.ReadToEnd();
					}
					tmpString = tmpString.Replace(ideaAssemlyId, teklaCbFemExePath);


					File.WriteAllText(macroCtPath, tmpString, Encoding.Unicode);


					using (Stream stream = assembly.GetManifestResourceStream(TeklaMacro_Log_ResName))
					using (StreamReader reader = new StreamReader(stream))
					{
						tmpString = reader.ReadToEnd();
					}
					tmpString = tmpString.Replace(ideaAssemlyId, teklaCbFemExePath);
					File.WriteAllText(macroLogPath, tmpString, Encoding.Unicode);

					using (Stream stream = assembly.GetManifestResourceStream(TeklaMacro_UI_ResName))
					using (StreamReader reader = new StreamReader(stream))
					{
						tmpString = reader.ReadToEnd();
					}
					tmpString = tmpString.Replace(ideaAssemlyId, teklaCbFemExePath);
					File.WriteAllText(macroGuiPath, tmpString, Encoding.Unicode);
					//
					// CONFIGURATION FILE
					//
					Console.WriteLine(String.Format("Creating {0}", teklaCbFemExeConfigName));
					// The config goes to the one path beside the assembly, so it is rewritten once
					// per environment folder with the same content.
					StringBuilder cfgBuilder = new StringBuilder();
					String cfgResName = TeklaCBFEMConfigXXXResName;
					if (version.Equals("2018") || version.Equals("Partner 2018") || version.Equals("2018i"))
					{
						cfgResName = TeklaCBFEMConfig2017iXXXResName;
					}

					using (Stream stream = assembly.GetManifestResourceStream(cfgResName))
					using (StreamReader reader = new StreamReader(stream))
					{
						cfgBuilder.Append(reader.ReadToEnd());
					}
					if (version.Equals("2018") || version.Equals("Partner 2018"))
					{
						newTeklaVer = "2018.0.0.0";
					}
					else if (version.Equals("2018i"))
					{
						newTeklaVer = "2018.1.0.0";
					}
					else if (!version.Contains("."))
					{
						newTeklaVer = version + ".0.0.0";
					}
					StringBuilder cfgContent = cfgBuilder.Replace(newTeklaAssemblyId, newTeklaVer);
					Console.WriteLine("Writing {0} v{1} -> v{2}", teklaCbFemExeConfigName, newTeklaAssemblyId, newTeklaVer);
					// FileMode.Create truncates any existing config before the new content is
					// written.
					using (Stream stream = new FileStream(teklaCbFemExeConfigPath, FileMode.Create, FileAccess.Write))
					using (StreamWriter streamwriter = new StreamWriter(stream))
					{
						streamwriter.Write(cfgContent);
					}
				}

                //---------------

                string teklaInternalDir = Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.UserProfile), String.Format(@"AppData\Local\Trimble\TeklaStructures\{0}\UI", version));

                // The per-user UI folder for this version must already exist. Without it the
                // method returns 0, even though macros and config have been written.
                if (!Directory.Exists(teklaInternalDir))
                {
                    Console.Error.WriteLine("Directory '{0}' doesn't exist", teklaInternalDir);
                    return 0;
                }

                // The Ribbons subfolder, unlike its parent, is created when missing.
                string teklaInternalRibbonDir = Path.Combine(teklaInternalDir
                        , @"Ribbons");
                string ribbonFilePath = Path.Combine(teklaInternalRibbonDir, Tekla2016iRibbonFileName);

				//CHECK LINKS IF THEY EXIXT
				if (integration.IsCheckLS)
				{
					if (!Directory.Exists(teklaInternalRibbonDir))
					{
						return 0;
					}
					using (var filestream = new FileStream(ribbonFilePath, FileMode.Open, System.IO.FileAccess.Read))
					{
						using (var streamReader = new StreamReader(filestream, System.Text.Encoding.UTF8, true))
						{

							if (streamReader.ReadToEnd().Contains("AlnoRix"))
							{
								integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
								return 1;
							}
						}
						filestream.Close();
					}
				}
				else
				{
					//CHECK FOLDER EXISTS
					if (!Directory.Exists(teklaInternalRibbonDir))
					{
						Directory.CreateDirectory(teklaInternalRibbonDir);
					}

					string commandFormat = string.Empty;
					if (version.Equals("2018") || version.Equals("Partner 2018") || version.Equals("2018i"))
					{
						commandFormat = CommandFormat2017;
					}
					else
					{
						commandFormat = CommandFormat2016i;
					}

					// Template folder is r2017 by default, r2018 for "2018" and "Partner 2018",
					// and r2018i for "2018i". Resource names become
					// "SyneLin.PluginReg.Ribbons.<folder>.<template file>".
					string ribbonResFolder = "r2017";
					if (version.Equals("2018") || version.Equals("Partner 2018"))
					{
						ribbonResFolder = "r2018";
					}
					else if (version.Equals("2018i"))
					{
						ribbonResFolder = "r2018i";
					}

					// ribbon setting file name and the resource it is created from
					string[][] ribbonFiles =
					{
						new[] { Tekla2016iRibbonFileName, "albl_up_Full--main_menu.xml" },
						new[] { "albl_up_primary--main_menu.xml", "albl_up_Full--main_menu.xml" },
						new[] { "albl_up_Construction_Modeling--main_menu.xml", "albl_up_Construction_Modeling--main_menu.xml" },
						new[] { "albl_up_Developer--main_menu.xml", "albl_up_Developer--main_menu.xml" },
						new[] { "albl_up_Drafter--main_menu.xml", "albl_up_Drafter--main_menu.xml" },
						new[] { "albl_up_Educational--main_menu.xml", "albl_up_Educational--main_menu.xml" },
						new[] { "albl_up_Engineering--main_menu.xml", "albl_up_Engineering--main_menu.xml" },
						new[] { Tekla2016iRibbonFileName, "albl_up_Full--main_menu.xml" },
						new[] { "albl_up_PC_Detailing--main_menu.xml", "albl_up_PC_Detailing--main_menu.xml" },
						new[] { "albl_up_Production_Planner--main_menu.xml", "albl_up_Production_Planner--main_menu.xml" },
						new[] { "albl_up_Rebar_Detailing--main_menu.xml", "albl_up_Rebar_Detailing--main_menu.xml" },
						new[] { "albl_up_Steel_Detailing--main_menu.xml", "albl_up_Steel_Detailing--main_menu.xml" },
						new[] { "albl_up_Tekla_Structures_Primary--main_menu.xml", "albl_up_Tekla_Structures_Primary--main_menu.xml" },
						new[] { "albl_up_Viewer--main_menu.xml", "albl_up_Viewer--main_menu.xml" },
						new[] { "albl_up_Partner--main_menu.xml", "albl_up_Partner--main_menu.xml" },
					};

					// In each entry, [0] is the file in the user's Ribbons folder and [1] is the
					// template it is created from if it doesn't exist yet. The primary file, for
					// example, starts from the Full template.
					foreach (string[] ribbonFile in ribbonFiles)
					{
						UpdateRibbonSettings(assembly, Path.Combine(teklaInternalRibbonDir, ribbonFile[0]), commandFormat, "SyneLin.PluginReg.Ribbons." + ribbonResFolder + "." + ribbonFile[1]);
					}

					// LS becomes 1 only after every ribbon file has been handled without an
					// exception.
					integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
				}

            }
            catch (Exception exc)
            {
                // Any failure while writing macros, config or ribbons ends here with 0; LS stays 0
                // and APS stays 1.
                Console.Error.WriteLine(exc.Message);
                return 0;
            }
            // ------------------------------------------------------------------------

            Console.WriteLine("Done");
			return 1;
		}

		/// <summary>
		/// A missing ribbon file is created from the whole-ribbon template. An existing file keeps
		/// its content and gets only the tab built from Tekla2016iIdeaTabResName: the tab replaces
		/// an existing one or is inserted before &lt;/Ribbon&gt;.
		/// </summary>
		private  static void UpdateRibbonSettings(Assembly assembly, string ribbonSettingFile, string commandFormat, string ribbonResName)
		{
			string fileName = Path.GetFileName(ribbonSettingFile);
			if (false == File.Exists(ribbonSettingFile))
			{
				// An empty file name, for a path ending in a separator, means nothing is written.
				if (string.IsNullOrEmpty(fileName) || ribbonSettingFile.IndexOf(fileName, StringComparison.OrdinalIgnoreCase) < 0)
				{
					return;
				}
				StringBuilder ribbonBuilder0;
				using (System.IO.Stream stream = assembly.GetManifestResourceStream(ribbonResName))
				using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
				{
					ribbonBuilder0 = new StringBuilder(reader.ReadToEnd());

				}

				AdaptIdeaTabXml(assembly, ribbonBuilder0, commandFormat);

				// WriteAllText without an encoding writes UTF-8 without a byte order mark.
				File.WriteAllText(ribbonSettingFile, ribbonBuilder0.ToString());

				return;
            }


			string tmpString = String.Empty;
			// tmp string replace
			using (System.IO.FileStream fs = new FileStream(ribbonSettingFile, FileMode.Open, System.IO.FileAccess.Read))
			{
				using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
					tmpString = sr.ReadToEnd();
				fs.Close();

			}

			StringBuilder ribbonBuilder;
			using (System.IO.Stream stream = assembly.GetManifestResourceStream(Tekla2016iIdeaTabResName))
			using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
			{
				ribbonBuilder = new StringBuilder(reader.ReadToEnd());
			}

			AdaptIdeaTabXml(assembly, ribbonBuilder, commandFormat);

			// A tab with header "PrideZa" is looked for first, then one with header "AlnoRix"; the
			// first found is the one replaced.
			int ribbonOffset = tmpString.IndexOf(@"<Tab Header=""PrideZa""");
			if (ribbonOffset == -1)
			{
				ribbonOffset = tmpString.IndexOf(@"<Tab Header=""AlnoRix""");
			}

			if (ribbonOffset == -1)
			{
				// No tab found: text before the first </Ribbon> is kept, the new tab is appended,
				// and a new closing tag is added. Anything after the original </Ribbon> is
				// dropped.
				int ribbonOffsetEndTab = tmpString.IndexOf(@"</Ribbon>");
				var ribbonTmpbuider = new StringBuilder(tmpString.Substring(0, ribbonOffsetEndTab));

				ribbonTmpbuider.Append(ribbonBuilder);
				ribbonTmpbuider.AppendLine(@"</Ribbon>");
				File.WriteAllText(ribbonSettingFile, ribbonTmpbuider.ToString());
			}
			else
			{
				// 29 is the length of <Tab Header="AlnoRix" and 6 is the length of </Tab>.
				// The search starts past the opening tag, and the splice removes the old tab
				// through its first closing </Tab>. A nested </Tab> would end the cut early.
				int ribbonOffsetEndTab = tmpString.IndexOf(@"</Tab>", ribbonOffset + 29);
				// Copies the text before the old tab; the capacity is only a size hint.
				StringBuilder tmpbuider = new StringBuilder(tmpString, 0, ribbonOffset, tmpString.Length + ribbonBuilder.Length);
				tmpbuider.Append(ribbonBuilder);
				// Example: old tab at offset 100 with </Tab> at 400 keeps characters 0–99, then
				// the new tab, then everything from offset 406 on.
				tmpbuider.Append(tmpString, ribbonOffsetEndTab + 6, tmpString.Length - ribbonOffsetEndTab - 6);

				File.WriteAllText(ribbonSettingFile, tmpbuider.ToString());
			}



		}

		/// <summary>
		/// Every occurrence of each placeholder is replaced. The path placeholder becomes this
		/// assembly's folder, and each command placeholder becomes commandFormat applied to a
		/// command name, so "###MACRO_LOG###" becomes "Macro.IdeaCBFEM_Log" with the 2016i format.
		/// </summary>
		private static void AdaptIdeaTabXml(Assembly assembly, StringBuilder ribbonBuilder, String commandFormat)
		{
			ribbonBuilder.Replace(ideaConPathId, Path.GetDirectoryName(assembly.Location));

			String cmdCt = string.Format(commandFormat, Idea_UI_LinkCmdName);
			ribbonBuilder.Replace(UiCommandId, cmdCt);

			String cmdLog = string.Format(commandFormat, Idea_Log_CmdName);
			ribbonBuilder.Replace(LogCommandId, cmdLog);

			String cmdPluginDetailed = string.Format(commandFormat, Idea_Plugin_Detailed_LinkCmdName);
			ribbonBuilder.Replace(PluginDetailedCommandId, cmdPluginDetailed);

			String cmdPlugin = string.Format(commandFormat, Idea_Plugin_LinkCmdName);
			ribbonBuilder.Replace(PluginCommandId, cmdPlugin);
		}

    }
}
