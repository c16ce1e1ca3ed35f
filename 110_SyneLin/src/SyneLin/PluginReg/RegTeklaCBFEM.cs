/*
 * Registers a plugin with Tekla Structures for one version. It reads HKLM registry keys to find
 * the Tekla environment folders, writes a macro file into each environment's macros\modeling
 * folder and merges a ribbon tab into each custom-tab ribbon XML. RegisterTekla drives the flow:
 * it locates the plugin exe near the running assembly and resolves macro and ribbon directories
 * through GetTeklaEnvironmentDirectories. It then deletes earlier plugin macro files and calls
 * IntegrateMacro and IntegrateRibbon, which fill the ###...### markers in embedded templates with
 * the exe path, the assembly directory and catalog-macro commands. A check mode instead compares
 * an existing macro, and for 2024.0/2025.0 the exe's .config codeBase, against the current
 * install. Results come back through the integration object's ReturnLS and ReturnAPS JSON strings
 * and an int of 1 or 0.
 */
using DotNetKit;
using PrideZa.Diagnostics;
using PrideZa.NetSetupHelper.Tools;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace SyneLin.PluginReg
{
    /// <summary>
    /// Registration for Tekla
    /// </summary>
    public static class RegTeklaCBFEM
    {
        /// <summary>
        /// Shared logger for all static methods; most steps log through it and also write to the
        /// console.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.RegTeklaCBFEM");
        /// <summary>
        /// {0} takes the version with ".0"/".1" removed, as done in RegisterTekla.
        /// </summary>
        private const string ideaPluginExeName = "PrideZa.TeklaStructures.Plugin{0}.exe";
        /// <summary>
        /// Formatted with the full version string; its EnvDir value is the root that holds
        /// "&lt;version&gt;\Environments".
        /// </summary>
        private const string TeklaEnvKeyNameFormat2019 = @"SOFTWARE\Trimble\Tekla Structures Environments\{0}\setup\Common";        
        /// <summary>
        /// Formatted with the version; its MainDir value is the root that holds
        /// "&lt;version&gt;\bin", used by the 2024.0 and 2025.0 link check and config step.
        /// </summary>
        private const string TeklaStructuresSetupKey = @"SOFTWARE\Trimble\Tekla Structures\{0}\setup";
        /// <summary>
        /// Embedded macro template that IntegrateMacro writes as PrideZaCheckbot.cs into each macro
        /// directory.
        /// </summary>
        private const string TeklaMacro_UI_ResName = "SyneLin.PluginReg.TeklaMacro_UI.txt";        
        /// <summary>
        /// Ribbon XML file kept in each custom-tab directory; created from a template when absent,
        /// otherwise merged.
        /// </summary>
        private const string TeklaRibbonTabFileName = "PrideZa_ribbon.xml";
        private const string IdeaLinkCmdName = "IdeaCBFEM";
        private const string Idea_AISC_LinkCmdName = "IdeaCBFEM_AISC";
        private const string Idea_CANADA_LinkCmdName = "IdeaCBFEM_CANADA";        
        private const string Idea_RUSSIAN_LinkCmdName = "IdeaCBFEM_RUSSIAN";
        private const string Idea_CT_LinkCmdName = "IdeaCBFEM_CT";
        private const string Idea_UI_LinkCmdName = "PrideZaCheckbot";        
        /// <summary>
        /// Marker in ribbon templates replaced by the catalog-macro command for PrideZaCheckbot.
        /// </summary>
        private const string UiCommandId = "###MACRO_UI###";
        /// <summary>
        /// Written by IntegrateMacro and read back in check mode, so both sides rely on this one
        /// name.
        /// </summary>
        private const string StartIdea_UI_FileName = "PrideZaCheckbot.cs";
        private const string Idea_Log_CmdName = "IdeaCBFEM_Log";
        /// <summary>
        /// Marker in the macro template replaced by the full plugin exe path; check mode later
        /// reads that path back from the FileName = @"..." text.
        /// </summary>
        private const string ideaAssemlyId = "###MacroFileName###";
        /// <summary>
        /// Marker in ribbon templates replaced by the directory of the executing assembly.
        /// </summary>
        private const string ideaConPathId = "###IDEACONPATH###";
        /// <summary>
        /// CHECKBOT
        /// </summary>        
        private const string CHECKBOTCommandId = "###MACRO_CHECKBOT###";
        /// <summary>
        /// Resource name of Macro IDEA tab
        /// </summary>
        private const string Tekla2016iIdeaTabResName = "SyneLin.PluginReg.Tekla2016iRibbonTab.txt";        
        /// <summary>
        /// Command param follow Command=Macro.CatalogMacroModelingItem?[macroName] 
        /// </summary>
        private const string CommandFormat2017 = "Macro.CatalogMacroModelingItem?{0}";
        /// <summary>
        /// IMPORT
        /// </summary>
        private const string Idea_Export_LinkCmdName = "PrideZaImport";
        /// <summary>
        /// Marker replaced by the catalog-macro command for PrideZaImport.
        /// </summary>
        private const string ExportCommandId = "###MACRO_EXPORT###";
        /// <summary>
        /// CHECKBOT
        /// </summary>
        private const string Idea_CHECKBOT_LinkCmdName = "PrideZaViewerPlugin";

        /// <summary>
        /// Register IDEA Tekla plugin
        /// </summary>
        /// <param name="version">Tekla version</param>
        /// <returns>Method return value. Value '1' means success, value '0' means method failed.</returns>
        internal static int RegisterTekla(string version, LinkInstallerIntegration integration)
        {
            // get location of Idea plugin
            var executingAssembly = Assembly.GetExecutingAssembly();
            // The plugin exe name is keyed by the major version, so "2024.0" becomes
            // "PrideZa.TeklaStructures.Plugin2024.exe". The ".1" removal also turns a minor
            // release such as "2023.1" into "2023".
            var ideaCBFemExeIntalationPath = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(executingAssembly.Location), string.Format(ideaPluginExeName, version.Replace(".0", "").Replace(".1", "")));
            // The found path is used verbatim as the macro's exe path and as the base of the
            // ".config" path.
            ideaLogger.LogDebug("plugin found at path: " + ideaCBFemExeIntalationPath);
            Console.WriteLine("Registering Tekla v {0}", version);

            // Both status strings start at Value 0, so any early return reports 0 for both.
            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

            // Empty when the environment registry key is missing or no environment has a
            // macros\modeling folder; only this case is treated as Tekla not being installed.
            var macroDirectories = GetTeklaMacrosDirectories(version);
            if (macroDirectories.Count == 0)
            {
                ideaLogger.LogDebug("Environment/macro directories doesn't exists => Tekla is not installed on Pc");
                // Tekla is not installed on Pc
                Console.Error.WriteLine("Environment/macro directories doesn't exists => Tekla is not installed on Pc");
                return 0;
            }
            
            // APS becomes 1 as soon as one macro directory exists, even if later steps fail.
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

            var ribbonCustomDirectories = GetRibbonCustomCommandDirectories(version);
            // Missing ribbon folders are only logged; registration goes on and IntegrateRibbon
            // then loops over an empty list.
            if (ribbonCustomDirectories.Count == 0)
            {
                ideaLogger.LogDebug("Environment system/Ribbons/CustomTabs/Modeling directories doesn't exists ");
                Console.Error.WriteLine("Environment system/Ribbons/CustomTabs/Modeling directories doesn't exists ");
            }

            // first clean all IDEA files from directories
            if (!(integration.IsCheckAPS || integration.IsCheckLS))
            {
                // Cleanup is skipped in either check mode so a check never deletes the macro it
                // inspects. Each pattern needs its own call because "IdeaCBFEM.*" needs a dot
                // right after the name and so does not match IdeaCBFEM_AISC.cs and the like. Any
                // delete exception lands in the catch and ends registration with 0 before anything
                // new is written.
                try
                {
                    RemoveFileFromAllDirs(macroDirectories, "IdeaCBFEM.*");
                    RemoveFileFromAllDirs(macroDirectories, "IdeaCBFEM_AISC.*");
                    RemoveFileFromAllDirs(macroDirectories, "IdeaCBFEM_CANADA.*");
                    RemoveFileFromAllDirs(macroDirectories, "IdeaCBFEM_RUSSIAN.*");
                    RemoveFileFromAllDirs(macroDirectories, "IdeaCBFEM_CT.*");
                    RemoveFileFromAllDirs(macroDirectories, "IdeaCBFEM_Log.*");
                    RemoveFileFromAllDirs(macroDirectories, "PrideZaCheckbot.*");
                    RemoveFileFromAllDirs(macroDirectories, "PrideZaImport.*");
                }
                catch (Exception e)
                {
                    ideaLogger.LogError("Clean of tekla plug in failed", e);
                    Console.Error.WriteLine(e.Message);
                    return 0;
                }
            }

            // check if link is already registered
            if (integration.IsCheckLS)
            {
                // Directories are scanned in order and the first macro whose stored exe path
                // equals the current one decides the result; macros pointing elsewhere are passed
                // over.
                foreach (var tklDir in macroDirectories)
                {
                    var macroPath = Path.Combine(tklDir, StartIdea_UI_FileName);
                    if (File.Exists(macroPath))
                    {
                        var fileContent = File.ReadAllText(macroPath);
                        // Extracts the exe path written by IntegrateMacro, e.g. the text FileName
                        // = @"C:\P\x.exe" yields C:\P\x.exe; an absent marker yields an empty
                        // string.
                        string fileName = GetBetween(fileContent, "FileName = @\"", "\"");
                        if (ideaCBFemExeIntalationPath == fileName)
                        {
                            // For these two versions a matching macro is not enough: the exe's
                            // .config must also hold a codeBase that points into the Tekla bin
                            // folder. These are the same versions for which registration calls
                            // NormalizeAppConfigForApplicationExe.
                            if(version == "2024.0" || version == "2025.0")
                            {
                                ideaLogger.LogDebug($"Check version {version}");
                                string pathToConfig = ideaCBFemExeIntalationPath + ".config";
                                ideaLogger.LogDebug($"Check config file {pathToConfig}");
                                if (File.Exists(pathToConfig))
                                {
                                    var configContent = File.ReadAllText(pathToConfig);
                                    var codebaseText = GetBetween(configContent, "codeBase href=\"", "\"");
                                    ideaLogger.LogDebug($"Found codeBase {codebaseText}");
                                    if (!string.IsNullOrWhiteSpace(codebaseText)) 
                                    {
                                        // The bin path is compared with forward slashes, e.g.
                                        // C:\TS\2024.0\bin becomes C:/TS/2024.0/bin, and Contains
                                        // lets it match inside a longer file URI.
                                        if((codebaseText.Contains(GetTeklaInstalationDirectory(version).Replace('\\','/'))))
                                        {
                                            ideaLogger.LogDebug($"Link is registered");
                                            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
                                            return 1;
                                        }
                                    }
                                }
                                // Reached when the config is missing, has no codeBase or points
                                // elsewhere; it returns at once without checking other macro
                                // directories.
                                ideaLogger.LogDebug($"Link is not registered");
                                return 0;
                            }
                            ideaLogger.LogDebug($"Link is registered");
                            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
                            return 1;
                        }
                    }
                }
                // No macro directory held a macro pointing at the current exe.
                ideaLogger.LogDebug($"Link is not registered");
                return 0;
            }
            
            try
            {
                
                // Writes the macro into every macro directory, overwriting any file of the same
                // name.
                IntegrateMacro(executingAssembly,macroDirectories, ideaCBFemExeIntalationPath, StartIdea_UI_FileName, TeklaMacro_UI_ResName);
                // Runs even with an empty ribbon list, in which case nothing is written.
                IntegrateRibbon(executingAssembly, ribbonCustomDirectories);

                if (version == "2024.0" || version == "2025.0")
                {
                    // Only these two versions get their exe config adjusted with the Tekla bin
                    // directory, which matches the extra check in the check-mode branch above.
                    AppConfigHelpers.NormalizeAppConfigForApplicationExe(ideaCBFemExeIntalationPath, GetTeklaInstalationDirectory(version));
                }
                // Only reached when every step above succeeds; an exception leaves LS at 0.
                integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
            }
            catch (Exception e)
            {
                // Failures are printed but not logged, and the method still returns 1 below, so
                // callers must read ReturnLS to learn whether registration worked.
                Console.Error.WriteLine(e.Message);
            }

            Console.WriteLine("Done");
            return 1;
        }


        public static void IntegrateMacro(Assembly assembly, List<string> teklaDirs, string ideaCBFemExeIntalationPath, string macroFullName, string macroResourceName)
        {          
            // The resource is read again for every directory, so each write starts from the
            // untouched template.
            ideaLogger.LogDebug($"Integrate macro {macroFullName}");

            foreach (var dir in teklaDirs)
            {
                ideaLogger.LogDebug($"Integrate macro in dir {dir}");

                string pathDest = Path.Combine(dir, macroFullName);
                
                // GetManifestResourceStream gives null for an unknown name, so macroResourceName
                // must match an embedded resource exactly or the reader constructor throws.
                string fileContent = null;
                // add modified standard macros
                using (Stream stream = assembly.GetManifestResourceStream(macroResourceName))
                using (StreamReader reader = new StreamReader(stream))
                {
                    fileContent = reader.ReadToEnd();
                }

                // replace values in templates
                fileContent = fileContent.Replace(ideaAssemlyId, ideaCBFemExeIntalationPath);

                // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark; check mode
                // reads it back with File.ReadAllText, which detects that mark.
                File.WriteAllText(pathDest, fileContent, Encoding.Unicode);
            }
        }

        /// <summary>
        /// Copy macros and settings file
        /// </summary>
        public static void IntegrateRibbon(Assembly assembly, List<string> teklaDirs)
        {
            ideaLogger.LogDebug("Integrate Ribbon");
            
            // The single 2017-style command format is used for every Tekla version.
            var format = CommandFormat2017;
            foreach (var dir in teklaDirs)
            {
                // Each ribbon directory gets its own PrideZa_ribbon.xml, built from or merged with
                // the embedded full-ribbon resource.
                var settingsPath = Path.Combine(dir, TeklaRibbonTabFileName);
                UpdateRibbonSettings(assembly, settingsPath, format, "SyneLin.PluginReg.Ribbons.PrideZa_ribbon.xml");
            }
        }
        private static string GetTeklaInstalationDirectory(string version)
        {

            // Builds "<MainDir>\<version>\bin", stripping a "Partner " prefix only from the folder
            // part; e.g. MainDir C:\TS and version 2024.0 give C:\TS\2024.0\bin. The registry key
            // still uses the unstripped version.
            ideaLogger.LogDebug(@"Find Tekla installation directory  " + version);
            var keyName = string.Format(TeklaStructuresSetupKey, version);
            ideaLogger.LogDebug($"Finding setup by key name " + keyName);

            // Registry64 reads the 64-bit view even from a 32-bit process.
            using (RegistryKey envSetupKeyBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey envSetupReadKey = envSetupKeyBase.OpenSubKey(keyName, false))
            {

                if (envSetupReadKey == null)
                {
                    ideaLogger.LogDebug(@"Registry key 'HKEY_LOCAL_MACHINE\" + keyName + "' doesn't exists");
                    // A missing key throws rather than returning null; in RegisterTekla's check
                    // branch this call sits outside any try block, so the exception reaches
                    // RegisterTekla's caller.
                    throw new InvalidOperationException(@"Registry key 'HKEY_LOCAL_MACHINE\" + keyName + "' doesn't exists");
                }
                
                ideaLogger.LogDebug($"Found key {envSetupReadKey.Name}");
                // A missing MainDir value gives an empty string, so the combined path becomes the
                // relative "<version>\bin".
                Object envDir = envSetupReadKey.GetValue("MainDir", String.Empty);
                ideaLogger.LogDebug($@"Found environment directory  {envDir}");

                string instaLocation = Path.Combine(envDir.ToString(), $"{version.Replace("Partner ", string.Empty)}\\bin");


                if(Directory.Exists(instaLocation))
                {
                    ideaLogger.LogDebug($"Tekla environment directory found at '{instaLocation}'");
                    return instaLocation;
                }


            }

            // Null when the bin folder does not exist.
            return null;
        }

        /// <summary>
        /// Find all directories of Tekla Environment/macro/Modeling
        /// </summary>
        /// <param name="version">Tekla version</param>
        public static List<string> GetTeklaEnvironmentDirectories(string version)
        {
            // Each immediate subfolder of <EnvDir>\<version>\Environments counts as one
            // environment; e.g. EnvDir C:\TSEnv with version "Partner 2024.0" lists
            // C:\TSEnv\2024.0\Environments\*. A missing key gives an empty list.
            ideaLogger.LogDebug($"Find Tekla environment dir from version  " + version);

            List<string> pathDirectories = new List<string>();
            var keyName = string.Format(TeklaEnvKeyNameFormat2019, version);
            ideaLogger.LogDebug($"Finding environmental by key name " + keyName);
            using (RegistryKey envSetupKeyBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey envSetupReadKey = envSetupKeyBase.OpenSubKey(keyName, false))
            {

                if (envSetupReadKey == null)
                {
                    ideaLogger.LogDebug($"Registry key 'HKEY_LOCAL_MACHINE\\"+ keyName + "' doesn't exists");
                    Console.Error.WriteLine(@"Registry key 'HKEY_LOCAL_MACHINE\{0}' doesn't exists", keyName);
                    return pathDirectories;
                }

                ideaLogger.LogDebug($"Found key {envSetupReadKey.Name}");
                // A missing EnvDir value gives an empty string, so the Environments path is then
                // resolved relative to the current directory.
                Object envDir = envSetupReadKey.GetValue("EnvDir", String.Empty);
                ideaLogger.LogDebug($@"Found environment directory  {envDir}");

                // List envs
                string[] dirs = Directory.GetDirectories(Path.Combine(envDir.ToString(), $"{version.Replace("Partner ", string.Empty)}\\Environments"));

                // Iterate available directories
                ideaLogger.LogDebug($"Iterate throw available directories");
                foreach (string subDir in dirs)
                {
                    // The Exists and Contains checks keep vanished folders and duplicates out of
                    // the list.
                    if (Directory.Exists(subDir) && !pathDirectories.Contains(subDir))
                    {
                        ideaLogger.LogDebug($"Tekla environment directory found at '{subDir}'");
                        Console.WriteLine("Tekla environment directory found at '{0}'", subDir);
                        pathDirectories.Add(subDir);
                    }
                }
            }
            return pathDirectories;
        }

        public static List<string> GetTeklaMacrosDirectories(string version)
        {
            // Each environment adds <env>\macros\modeling when that folder exists; every call
            // reads the registry again through GetTeklaEnvironmentDirectories.
            ideaLogger.LogDebug("Find Tekla marco dir for version " + version);

            List<string> pathDirectories = new List<string>();
            List<string> envDirs = GetTeklaEnvironmentDirectories(version);

            foreach (string envDirPath in envDirs)
            {
                var subDir = Path.Combine(envDirPath.ToString(), @"macros\modeling");
                if (Directory.Exists(subDir) && !pathDirectories.Contains(subDir))
                {
                    ideaLogger.LogDebug($"Tekla macro directory found at '{subDir}'");
                    Console.WriteLine(@"Tekla macro directory found at '{0}'", subDir);
                    pathDirectories.Add(subDir);
                }
            }

            return pathDirectories;
        }

        public static List<string> GetRibbonCustomCommandDirectories(string version)
        {
            // Same walk as for macros but for system\Ribbons\CustomTabs\Modeling; environments
            // without it are skipped.
            ideaLogger.LogDebug("Find Tekla ribbon for custom command dir for version " + version);
            List<string> pathDirectories = new List<string>();
            List<string> envDirs = GetTeklaEnvironmentDirectories(version);

            foreach (string envDirPath in envDirs)
            {
                var subDir = Path.Combine(envDirPath.ToString(), @"system\Ribbons\CustomTabs\Modeling");
                if (Directory.Exists(subDir) && !pathDirectories.Contains(subDir))
                {
                    ideaLogger.LogDebug($"Tekla ribbon directory found at '{subDir}'");
                    Console.WriteLine(@"Tekla ribbon directory found at '{0}'", subDir);
                    pathDirectories.Add(subDir);
                }
            }

            return pathDirectories;
        }

        public static string GetBetween(string strSource, string strStart, string strEnd)
        {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                int End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }

            return "";
        }

        private static void UpdateRibbonSettings(Assembly assembly, string ribbonSettingFile, string commandFormat, string ribbonResName)
        {
            // Ensures the ribbon file exists, then puts the freshly adapted tab snippet in place
            // of an existing PrideZa or AlnoRix tab, or appends it before </Ribbon>.
            string fileName = Path.GetFileName(ribbonSettingFile);

            if (!File.Exists(ribbonSettingFile))
            {   
                ideaLogger.LogDebug($"UpdateRibbonSettings create new ribbon file");
                // The name must be non-empty and appear in the path, ignoring case; paths from
                // IntegrateRibbon end with PrideZa_ribbon.xml and so pass.
                if (string.IsNullOrEmpty(fileName) || ribbonSettingFile.IndexOf(fileName, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    return;
                }

                StringBuilder ribbonBuilder;
                using (Stream stream = assembly.GetManifestResourceStream(ribbonResName))
                using (StreamReader reader = new StreamReader(stream))
                {
                    ribbonBuilder = new StringBuilder(reader.ReadToEnd());
                }

                AdaptIdeaTabXml(assembly, ribbonBuilder, commandFormat);

                // Written with File.WriteAllText's default UTF-8 encoding, unlike the UTF-16 macro
                // file.
                File.WriteAllText(ribbonSettingFile, ribbonBuilder.ToString());
            }
            
            string ribbonContent = string.Empty;
            // A freshly created file is read back here and goes through the same tab merge as an
            // existing one.
            using (var fileStream = new FileStream(ribbonSettingFile, FileMode.Open, FileAccess.Read))
            {
                using (var streamReader = new StreamReader(fileStream))
                {
                    ribbonContent = streamReader.ReadToEnd();
                }
            }

            // idea tab
            StringBuilder ideaTabBuilder;
            using (Stream stream = assembly.GetManifestResourceStream(Tekla2016iIdeaTabResName))
            using (StreamReader reader = new StreamReader(stream))
            {
                ideaTabBuilder = new StringBuilder(reader.ReadToEnd());
            }

            // The tab snippet gets the same marker replacement as the full template.
            AdaptIdeaTabXml(assembly, ideaTabBuilder, commandFormat);

            // replace IDEA Tab if exists
            int startPos = ribbonContent.IndexOf("<Tab Header=\"PrideZa\"");
            // Tabs saved under the older "AlnoRix" header are found too, so
            // re-registration replaces them instead of adding a second tab.
            if (startPos == -1) startPos = ribbonContent.IndexOf("<Tab Header=\"AlnoRix\"");
            
            // tab does not exists
            if (startPos == -1)
            {
                // The tab goes just before the first </Ribbon>; anything after that tag is dropped
                // and replaced by "</Ribbon>" plus a newline.
                var pos = ribbonContent.IndexOf("</Ribbon>");
                StringBuilder ribbonContentWithAppendedIdeaTab = new StringBuilder(ribbonContent.Substring(0, pos));
                ribbonContentWithAppendedIdeaTab.Append(ideaTabBuilder);
                ribbonContentWithAppendedIdeaTab.AppendLine("</Ribbon>");
                File.WriteAllText(ribbonSettingFile, ribbonContentWithAppendedIdeaTab.ToString());
                return;
            }

            // The end tag is searched only after the start position, so a </Tab> of an earlier tab
            // is never picked.
            int endPos = ribbonContent.IndexOf("</Tab>", startPos + 29);
            
            {
                // Copies the first startPos characters, i.e. everything before the old tab; the
                // capacity argument is only a size hint.
                var ribbonContenIdeaTabReplaced = new StringBuilder(ribbonContent, 0, startPos, ribbonContent.Length + ideaTabBuilder.Length);
                ribbonContenIdeaTabReplaced.Append(ideaTabBuilder);
                // endPos + 6 skips past the six characters of "</Tab>", so the old tab including
                // its closing tag gives way to the new snippet and the rest follows unchanged.
                ribbonContenIdeaTabReplaced.Append(ribbonContent, endPos + 6, ribbonContent.Length - endPos - 6);
                File.WriteAllText(ribbonSettingFile, ribbonContenIdeaTabReplaced.ToString());
            }            
        }

        private static void AdaptIdeaTabXml(Assembly assembly, StringBuilder ribbonBuilder, string commandFormat)
        {
            ideaLogger.LogDebug($"AdaptIdeaTabXml ideaPath "+ Path.GetDirectoryName(assembly.Location) + " PrideZaCheckbot");
            // StringBuilder.Replace replaces every occurrence of a marker, so a template may use
            // each marker more than once.
            ribbonBuilder.Replace(ideaConPathId, Path.GetDirectoryName(assembly.Location));

            // template has UI command by default replace depends on command format
            string commandValue = string.Format(commandFormat, Idea_UI_LinkCmdName);
            // Each command marker becomes a catalog-macro command, for example
            // "Macro.CatalogMacroModelingItem?PrideZaCheckbot".
            ribbonBuilder.Replace(UiCommandId, commandValue);
            ideaLogger.LogDebug($"AdaptIdeaTabXml replace ###MACRO_UI### by " + commandValue);
            
            // template has UI command by default replace depends on command format
            string commandE = string.Format(commandFormat, Idea_Export_LinkCmdName);
            // The export marker becomes Macro.CatalogMacroModelingItem?PrideZaImport.
            ribbonBuilder.Replace(ExportCommandId, commandE);
            ideaLogger.LogDebug($"AdaptIdeaTabXml replace ###MACRO_EXPORT### by " + commandE);
            // template has UI command by default replace depends on command format
            string commandC = string.Format(commandFormat, Idea_CHECKBOT_LinkCmdName);
            // The CHECKBOT marker becomes Macro.CatalogMacroModelingItem?PrideZaViewerPlugin.
            ribbonBuilder.Replace(CHECKBOTCommandId, commandC);
            ideaLogger.LogDebug($"AdaptIdeaTabXml replace ###MACRO_EXPORT### by " + commandC);
        }

        /// <summary>
        /// Remove all files for given search pattern (all files by default) from all Tekla directories specified by list teklaDirs
        /// </summary>
        public static void RemoveFileFromAllDirs(List<string> teklaDirs, string fileSearchPattern = "*")
        {
            // Only top-level files matching the pattern are deleted; subfolders and the
            // directories themselves stay. A delete exception stops the loop and propagates.
            foreach (var tklDir in teklaDirs)
            {
                ideaLogger.LogDebug($"Remove file " + fileSearchPattern + " from " + tklDir);
                RemoveFilesFromDirectory(tklDir, false, fileSearchPattern);
            }
        }

        private static void RemoveFilesFromDirectory(string directoryPath, bool removeDirectory, string searchPattern = "*")
        {
            ideaLogger.LogDebug($"RemoveFilesFromDirectory " + directoryPath + " search pattern "+ searchPattern);
            // Because the folder is checked first and EraseDirectory returns false only for a
            // missing folder, this error branch runs only if the folder disappears between the two
            // checks.
            if (Directory.Exists(directoryPath) && !EraseDirectory(directoryPath, false, removeDirectory, searchPattern))
            {
                ideaLogger.LogError("Tekla clean idea plugin folder failed" + directoryPath);
                Console.Error.WriteLine("Tekla clean directory " + directoryPath + " failed");
            }
        }


        /// <summary>
        /// Erase directory and its content
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive, bool removeDirectory, string searchPattern = "*")
        {
            // Returns false only when the folder does not exist; every other failure surfaces as
            // an exception.
            ideaLogger.LogDebug($"EraseDirectory folder " + folderPath + " recursive "+ recursive);

            if (!Directory.Exists(folderPath))
            {
                ideaLogger.LogDebug($"EraseDirectory folder " + folderPath + " doesn't exist");
                return false;
            }

            ideaLogger.LogDebug($"Find files in directory by search pattern " + searchPattern);

            // Directory.EnumerateFiles matches the pattern against file names in this folder only.
            foreach (var fileName in Directory.EnumerateFiles(folderPath, searchPattern))
            {
                ideaLogger.LogDebug($"EraseDirectory delete file " + fileName);
                File.Delete(fileName);
            }

            // Make the recursive call!!!
            if (recursive)
            {
                foreach (var subdir in Directory.GetDirectories(folderPath))
                {
                    // Subfolders are always emptied with the default "*" pattern and then removed,
                    // whatever pattern the top call used; their return values are ignored.
                    EraseDirectory(subdir, recursive, true);
                }
            }

            // Delete the directory at the very end!
            // If any recursive calls or file deletions fail we won't get to this point!
            if (removeDirectory)
            {
                // Directory.Delete without the recursive flag needs an empty folder; with
                // recursive false, a folder that still holds subfolders or non-matching files
                // makes it throw.
                Directory.Delete(folderPath);
                ideaLogger.LogDebug($"EraseDirectory delete folder " + folderPath);
            }
            
            return true;
        }
    }
}
