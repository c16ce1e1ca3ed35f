/*
 * Opens projects, import files and modules chosen in the launcher. A file path is mapped to a
 * module by its extension through the path service. Import files go to the process-management
 * service. Projects are started directly with the module's executable and the quoted path. Module
 * names are first looked up among the fixed web apps, which open through the shell, and are
 * otherwise parsed as Module values. Missing files and unknown modules throw, except in
 * LaunchProject, where a missing file instead asks the user whether to drop it from the recent
 * files list.
 */
using System.Diagnostics;
using System.IO;
using GALVENO.UI.Common.RecentFiles;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Launcher.Models;
using SyneLin.Controls;
using PrideZa.Launcher.Properties;
using SyneLin.Common;
using System.Linq;

namespace PrideZa.Launcher.Services
{
    public class ModuleLauncher : IModuleLauncher
    {
        private readonly IIdeaLogger ideaLogger;
        private readonly IProcessManagementService processManagement;
        private readonly IProcessPathService processPathService;
        private readonly IRecentFilesManager recentFilesManager;
        private readonly IWindowsMessageBoxWrapper messageBoxWrapper;
        /// <summary>
        /// Module names that open a URL instead of a local executable. Lookups are case-sensitive
        /// because the dictionary uses the default string comparer.
        /// </summary>
        private readonly Dictionary<string, Uri> webApps;

        public ModuleLauncher(
            IIdeaLogger ideaLogger,
            IProcessManagementService processManagement,
            IProcessPathService pathService,
            IRecentFilesManager recentFilesManager,
            IWindowsMessageBoxWrapper messageBoxWrapper)
        {
            this.ideaLogger = ideaLogger;
            this.processManagement = processManagement;
            this.processPathService = pathService;
            this.recentFilesManager = recentFilesManager;
            this.messageBoxWrapper = messageBoxWrapper;
            this.webApps = new Dictionary<string, Uri> {
                { "ConnectionLibrary", new Uri("https://connectionlibrary.example") },
                { "Viewer", new Uri("https://viewer.example") }
            };
        }

        public void ImportFiles(Uri projectPath)
        {
            string projectFilePath = projectPath.LocalPath;

            if (!File.Exists(projectFilePath))
            {
                ideaLogger.LogInformation("Project file not found at path: {ProjectPath}", projectFilePath);
                throw new FileNotFoundException("Project file not found: " + projectFilePath);
            }

            // The extension decides the module, e.g. .mct gives ImportMidasCivil. An unknown
            // extension gives null, which throws below.
            Module? module = processPathService.GetModuleFromFileName(projectFilePath);

            if (!module.HasValue)
            {
                throw new FileNotFoundException("Module not found: " + projectFilePath);
            }

            processManagement.StartModule(module.Value, projectFilePath);
            ideaLogger.LogInformation("Launching project at path: {ProjectPath}", projectPath);
        }

        public void LaunchProject(Uri projectPath)
        {
            var projectFilePath = projectPath.LocalPath;

            if (!File.Exists(projectFilePath))
            {
                ideaLogger.LogInformation("Project file not found at path: {ProjectPath}", projectFilePath);

                // The callback gets the dialog result. Only an explicit Yes removes the record;
                // No, or a null result, keeps it.
                MessageDialog.YesNo(Resources.FileNotFound,
                string.Format(Resources.RecentProjectCouldNotBeOpened, projectFilePath), MessageDesign.Warning, (bool? b) =>
                {
                    if (b.HasValue && b.Value)
                    {
                        // string.Equals here is ordinal and case-sensitive. If no record matches,
                        // fileToRemove is null and that null is what gets passed on.
                        var fileToRemove = recentFilesManager.MyRecentFiles.FirstOrDefault(f =>
                            f.FileName.Equals(projectFilePath));

                        recentFilesManager.RemoveRecord(fileToRemove);
                    }
                });

                // Returns without launching and without throwing, so callers cannot tell a missing
                // recent project from a launched one.
                return;
            }

            Module? module = processPathService.GetModuleFromFileName(projectFilePath);

            if (!module.HasValue)
            {
                throw new FileNotFoundException("Module not found: " + projectFilePath);
            }

            string fileName = processPathService.GetModulePath(module.Value);
            // The quotes keep a path containing spaces together as a single command-line argument
            // for the module.
            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, "\"" + projectPath.LocalPath + "\"");
            ideaLogger.LogInformation("Launching project at path: {ProjectPath}", projectPath);
            Process.Start(startInfo);
        }

        public void LaunchModule(string moduleName, string arguments = null)
        {
            // Web apps are checked first, so a name that is both a web app and a Module value
            // opens the URL.
            if (this.webApps.TryGetValue(moduleName, out Uri value))
            {
                OpenWebApp(value);
                this.ideaLogger.LogEventInformation(new AppStartedFromLauncher(value.ToString()), null, null);
            }
            else if (Enum.TryParse(moduleName, out Module module))
            {
                // Enum.TryParse here is case-sensitive, so "Beam" parses but "beam" falls through
                // to the exception. It also accepts numeric strings.
                processManagement.StartModule(module, arguments);
                this.ideaLogger.LogEventInformation(new AppStartedFromLauncher(module.ToString()), null, null);
            }
            else
            {
                throw new ArgumentException("Invalid module name: " + moduleName, nameof(moduleName));
            }
        }

        public void OpenWebApp(Uri url)
        {
            ideaLogger.LogInformation($"Opening web app: {url}");
            // UseShellExecute lets the shell open the URL with its registered handler. Without it,
            // Process.Start would try to run the URL as an executable file.
            var startInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = url.ToString(),
                UseShellExecute = true
            };
            Process.Start(startInfo);
        }
    }
}
