using System.IO;

namespace PrideZa.ConProjectManager;

public class IdeaExportCommons
{
    public const string IdeaExportFolderName = "AlnoRixsExport";

    public const string SelectionFileExtension = ".selection";

    /// <summary>
    /// Returns "&lt;pathToModel&gt;\AlnoRixsExport" and creates the folder if it is missing.
    /// </summary>
    public static string GetIdeaConnProjectDir(string pathToModel)
    {
        string ideaModelDir = Path.Combine(pathToModel, IdeaExportFolderName);
        if (!Directory.Exists(ideaModelDir))
        {
            Directory.CreateDirectory(ideaModelDir);
        }

        return ideaModelDir;
    }
}
