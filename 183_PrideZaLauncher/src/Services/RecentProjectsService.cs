/*
 * Turns the records held by the injected recent files manager into the launcher's RecentProject
 * list. GetRecentFiles copies the manager's records, logs how many there are, then maps each one
 * through ConvertRecentFileRecordToRecentFile, which builds a Uri from the file name and parses
 * the type text into ProjectType.
 */
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using GALVENO.UI.Common.RecentFiles;
using PrideZa.Launcher.Models;
using SyneLin.Common;
using ILogger = PrideZa.Diagnostics.IIdeaLogger;

namespace PrideZa.Launcher.Services;

public class RecentProjectsService : IRecentProjectsService
{
    private readonly IRecentFilesManager recentFilesManager;
    private readonly IFileSystem fileSystem;

    private readonly ILogger ideaLogger = IdeaDiagnostics.GetLogger(
        "launcher.app.recent.projects.service",
        LoggerCreationOptions.IdeaLoggerOnly);

    public RecentProjectsService(
        IRecentFilesManager recentFilesManager,
        IFileSystem fileSystem)
    {
        this.recentFilesManager = recentFilesManager;
        this.fileSystem = fileSystem;
    }

    public List<RecentProject> GetRecentFiles()
    {
        // ToList takes a snapshot, so the logged count and the conversion below work on the same
        // items.
        var recentFilesFromIdeaCommon = recentFilesManager.MyRecentFiles.ToList();
        ideaLogger.LogDebug("The last {recentFileCount} projects from Connection, Detail, RCS, and Beam were received.", recentFilesFromIdeaCommon.Count);
        
        var recentFiles = recentFilesFromIdeaCommon
            .Select(ConvertRecentFileRecordToRecentFile)
            .ToList();

        ideaLogger.LogDebug("All projects were successfully converted into the Launcher's recent files.");

        return recentFiles;
    }

    /// <summary>
    /// The Uri accepts both relative and absolute paths. Enum.TryParse is case-sensitive here, so
    /// the type must match a ProjectType member name exactly or be a number. Any other value
    /// throws, and because conversion runs inside ToList, one bad record fails the whole
    /// GetRecentFiles call.
    /// </summary>
    private static RecentProject ConvertRecentFileRecordToRecentFile(RecentFileRecord recentFileRecord)
    {
        var filePath = new Uri(recentFileRecord.FileName, UriKind.RelativeOrAbsolute);
        if (!Enum.TryParse(recentFileRecord.Type, out ProjectType projectType))
        {
            throw new ArgumentException("Invalid project type: " + recentFileRecord.Type);
        }

        return new RecentProject(filePath, projectType);
    }
}
