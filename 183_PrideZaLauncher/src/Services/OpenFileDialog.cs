/*
 * Shows the system open-file dialog for a single file. The filter is built only from file types
 * whose module is in the caller's allowed set. Project files get a combined entry listing every
 * allowed extension, followed by one entry per type; import files get only the per-type entries.
 * The dialog is owned by the application's main window. A cancelled dialog or an empty file name
 * gives null; otherwise the chosen path is returned as a Uri.
 */
using System.Windows;
using PrideZa.Launcher.Models;
using Microsoft.Win32;

namespace PrideZa.Launcher.Services
{
    public class OpenFileDialog : IOpenFileDialog
    {
        /// <summary>
        /// Each record pairs a module with its extension, written without the dot, and a display
        /// name. The list order sets the order of entries in the filter.
        /// </summary>
        private static readonly List<ProjectFile> projectFiles = new List<ProjectFile>
        {
            new ProjectFile(Module.Connection, "ideacon", "Connection Files"),
            new ProjectFile(Module.Detail, "ideadet", "Detail Files"),
            new ProjectFile(Module.Rcs, "idearcs", "RCS Files"),
            new ProjectFile(Module.Beam, "ideabeam", "Beam Files"),
            new ProjectFile(Module.Column, "ideapilo", "Column Files"),
            new ProjectFile(Module.Frame, "ideaframe", "Frame Files"),
            new ProjectFile(Module.Gcss, "ideacss", "CSS Files"),
            new ProjectFile(Module.Slab, "ideaslab", "Slab Files"),
            new ProjectFile(Module.Corbel, "ideabracket", "Corbel Files"),
            new ProjectFile(Module.Bim, "idea", "BIM Files")
        };

        /// <summary>
        /// Bim appears in both lists, so .idea files can be picked from either dialog when Bim is
        /// allowed.
        /// </summary>
        private static readonly List<ProjectFile> importFiles = new List<ProjectFile>
        {
            new ProjectFile(Module.ImportMidasCivil, "mct", "Midas Civil Files"),
            new ProjectFile(Module.ImportMidasGen, "mgt", "Midas Gen Files"),
            new ProjectFile(Module.ImportSEN, "xml", "Tortetra Xml Files"),
            new ProjectFile(Module.Bim, "idea", "BIM Files"),
        };


        public Uri ShowDialog(IEnumerable<Module> allowedModulesToOpen)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = GenerateFilter(allowedModulesToOpen),
                Multiselect = false
            };

            // ShowDialog returns a nullable bool, so comparing with true treats both false
            // (cancel) and null as no selection.
            if (dialog.ShowDialog(Application.Current.MainWindow) == true && !string.IsNullOrEmpty(dialog.FileName))
            {
                return new Uri(dialog.FileName);
            }

            return null;
        }

        public Uri ShowImportDialog(IEnumerable<Module> allowedModulesToOpen)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = GenerateImportFilesFilter(allowedModulesToOpen),
                Multiselect = false
            };

            if (dialog.ShowDialog(Application.Current.MainWindow) == true && !string.IsNullOrEmpty(dialog.FileName))
            {
                return new Uri(dialog.FileName);
            }

            return null;
        }

        private static string GenerateFilter(IEnumerable<Module> modules)
        {
            // Filters the fixed list rather than the input, so allowed modules without a file type
            // add nothing and the order follows projectFiles. The query is lazy and is enumerated
            // twice below.
            var filterProjectFiles = projectFiles.Where(projectFile => modules.Contains(projectFile.Module));

            // Example with Connection and Beam allowed: "IDEA TorneRa
            // Files|*.ideacon;*.ideabeam|Connection Files (*.ideacon)|*.ideacon|Beam Files
            // (*.ideabeam)|*.ideabeam".
            string prideZaFilter = "IDEA TorneRa Files|" + string.Join(";", filterProjectFiles.Select(projectFile => "*." + projectFile.FileExtension));

            IEnumerable<string> specificFilters = filterProjectFiles.Select(
                projectFile => $"{projectFile.Name} (*.{projectFile.FileExtension})|*.{projectFile.FileExtension}");

            // The combined entry comes first, so it is the one the dialog selects by default.
            return string.Join("|", new List<string> { prideZaFilter }.Concat(specificFilters));
        }

        private static string GenerateImportFilesFilter(IEnumerable<Module> modules)
        {
            IEnumerable<string> specificFilters = importFiles.Where(projectFile => modules.Contains(projectFile.Module)).Select(
                projectFile => $"{projectFile.Name} (*.{projectFile.FileExtension})|*.{projectFile.FileExtension}");

            // E.g. with only ImportMidasGen allowed the filter is "Midas Gen Files (*.mgt)|*.mgt".
            // With none allowed it is an empty string.
            return string.Join("|", specificFilters);
        }

        private record ProjectFile(Module Module, string FileExtension, string Name);
    }
}
