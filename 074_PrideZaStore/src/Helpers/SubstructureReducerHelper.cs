/*
 * Removes stored analysis output for a substructure. DeleteResultsForSubstructure resolves two
 * folders for a substructure, its regular directory and its temp directory, through
 * ProjectsDirectoryStructureHelper. It then runs the same cleanup on each folder. The cleanup
 * combines every name in AnalysisDirectories and AnalysisFiles with that folder and deletes only
 * entries that currently exist, so absent folders or files are skipped.
 */
using GALVENO.Common;
using GALVENO.Common.Tools;
using PrideZa.Diagnostics;
using System.IO;

namespace PrideZa.Store.Helpers
{
    public static class SubstructureReducerHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("prideza.helpers.substructurereducerhelper");

        public static readonly string[] AnalysisDirectories =
        [
            "Analysis",
            DefaultFileNames.AnalysisModelDirectory,
            "Imp",
            "Linear",
        ];

        public static readonly string[] AnalysisFiles =
        [
            DefaultFileNames.AnalysisModelK2Database,
            "SummaryResults.xml",
        ];

        private static void DeleteSubStructureResults(string subStructureDir)
        {
            ideaLogger.LogDebug($"method: {nameof(DeleteSubStructureResults)} from' {subStructureDir}'");
            foreach (var folderName  in AnalysisDirectories)
            {
                string folderPath = Path.Combine(subStructureDir, folderName);

                if (Directory.Exists(folderPath))
                {
                    DiskOperations.DeleteDirectory(folderPath, false);
                }
            }
            foreach (string fileName in AnalysisFiles)
            {
                string filePath = Path.Combine(subStructureDir, fileName);

                if (File.Exists(filePath))
                {
                    DiskOperations.DeleteFile(filePath);
                }
            }
        }

        public static void DeleteResultsForSubstructure(ProjectLocationInfo location, int substructureId)
        {
            var subdir = ProjectsDirectoryStructureHelper.GetSubstructureDir(location, substructureId);

            var tempSubDir = ProjectsDirectoryStructureHelper.GetSubstructureTempDir(location, substructureId);

            // The regular directory is cleaned first, then the temp directory.
            DeleteSubStructureResults(subdir);
            DeleteSubStructureResults(tempSubDir);
        }
    }
}
