/*
 * Keeps each wall's detail project in two forms: a packed file in the project's detail folder and
 * an unpacked working folder. Initialize reuses an existing working folder. Otherwise it unpacks
 * the packed file, or builds new model data from the wall and writes it into the folder. Save
 * packs the working folder back into the file, and Delete removes both. Save needs an earlier
 * Initialize for the same project and wall.
 */
using System;
using System.IO;
using CI.ArchiveTools;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using DRDModeler.DataProviderService;
using SyneLin;
using PrideZa.DRDStructuralModel;

namespace PrideZa.DRDBimService;

public class DetailProjectService : IDetailProjectService
{
    private const string WallProjectType = @"Wall";

    private readonly IConcreteWallCreator _concreteWallCreator;

    public DetailProjectService(IConcreteWallCreator concreteWallCreator)
    {
        _concreteWallCreator = concreteWallCreator;
    }

    public string Initialize(IIdeaProject project, IConcreteWall wall)
    {
        var projectWorkingDir = GetProjectWorkingDirectory(project, wall);
        // An existing folder is returned without unpacking the file again, so unsaved edits in it
        // are kept.
        if (Directory.Exists(projectWorkingDir))
        {
            return projectWorkingDir;
        }

        // The folder is created before extraction or generation and removed again if either
        // fails, so later calls do not return an incomplete folder.
        Directory.CreateDirectory(projectWorkingDir);

        try
        {
            var projectPath = GetProjectPath(project, wall);
            // A previously saved packed file takes precedence over building a new model from the
            // wall.
            if (File.Exists(projectPath))
            {
                ExtractProject(projectPath, projectWorkingDir);
                return projectWorkingDir;
            }

            var modelData = _concreteWallCreator.Create(project.ServiceInputParam, wall);
            DrdProjectTools.RewriteConProjData(modelData, projectWorkingDir);
            return projectWorkingDir;
        }
        catch
        {
            // Recursive deletion removes any partly unpacked or written files, and the original
            // exception is rethrown unchanged.
            if (Directory.Exists(projectWorkingDir))
            {
                Directory.Delete(projectWorkingDir, true);
            }

            throw;
        }
    }

    public void Save(IIdeaProject project, IConcreteWall wall)
    {
        var projectWorkingDir = GetProjectWorkingDirectory(project, wall);
        // Only a folder created by Initialize can be packed, and nothing else about its contents
        // is checked.
        if (!Directory.Exists(projectWorkingDir))
        {
            throw new InvalidOperationException("Project does not exist");
        }

        var projectPath = GetProjectPath(project, wall);
        CompressProject(projectWorkingDir, projectPath);
    }

    public void Delete(IIdeaProject project, IConcreteWall wall)
    {
        var projectWorkingDir = GetProjectWorkingDirectory(project, wall);
        if (Directory.Exists(projectWorkingDir))
        {
            Directory.Delete(projectWorkingDir, true);
        }

        var projectPath = GetProjectPath(project, wall);
        // The folder and the file are removed independently, so Delete also succeeds when only one
        // of them exists.
        if (File.Exists(projectPath))
        {
            File.Delete(projectPath);
        }
    }

    private static string GetProjectPath(IIdeaProject project, IConcreteWall wall)
    {
        // For example, a wall with Id 12 maps to "Wall12.ideadet" in the detail folder. The same
        // Id also names its working folder, which pairs the two.
        return Path.Combine(project.ProjectLocation.DetailDir, $"{WallProjectType}{((IModelItem)wall).Id}.ideadet");
    }

    private static string GetProjectWorkingDirectory(IIdeaProject project, IConcreteWall wall)
    {
        return ProjectsDirectoryStructureHelper.GetDetailWorkingDir(project.ProjectLocation, WallProjectType, ((IModelItem)wall).Id);
    }

    private static void ExtractProject(string path, string extractToPath)
    {
        var extractor = new ProjectExtractor();
        extractor.Extract(path, extractToPath);
    }

    private static void CompressProject(string path, string compressToPath)
    {
        var compressor = new ProjectCompressor();
        compressor.Compress(path, compressToPath, "-t7z", false);
    }
}
