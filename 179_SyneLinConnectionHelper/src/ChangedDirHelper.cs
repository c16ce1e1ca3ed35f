/*
 * Moves every top-level file of one extension, together with its same-named companion files, into
 * a per-project subfolder and points the caller's directory there. The folder is built from
 * DefaultFileNames.PrideZaDir plus projectname, plus an extension-specific subfolder. Files are
 * moved by copying and then deleting the source. When a file of the same name already exists in
 * the target, the source file is left where it is.
 */
using GALVENO.Common;
using System.IO;

namespace SyneLin.ConnectionHelper
{
    public static class ChangedDirHelper
    {
        /// <summary>
        /// The caller's directory is replaced by the target folder at the end, even when no file
        /// matched.
        /// </summary>
        public static void ChangeDir(ref string directory, string projectname, string extension)
        {
            // The list is taken before any folder is created or any file is moved, so it holds
            // only the files that were there on entry.
            string[] conFmodelDir = Directory.GetFiles(directory, "*." + extension, SearchOption.TopDirectoryOnly);
            if (!Directory.Exists(Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname)))
            {
                Directory.CreateDirectory(Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname));
            }
            string ext = string.Empty;
            // Only "ideacon" and "ideasmem" map to a subfolder, in any letter case; for any other
            // extension ext stays empty and the target is the project folder itself.
            if (string.Equals(extension, "ideacon", System.StringComparison.OrdinalIgnoreCase))
            {
                ext = DefaultFileNames.ConnectionDir;
            }
            if (string.Equals(extension, "ideasmem", System.StringComparison.OrdinalIgnoreCase))
            {
                ext = DefaultFileNames.SMemberDir;
            }
            if (!Directory.Exists(Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname, ext)))
            {
                Directory.CreateDirectory(Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname, ext));
            }
            foreach (var item in conFmodelDir)
            {
                string fileName = Path.GetFileName(item);
                string fileNameWithOut = Path.GetFileNameWithoutExtension(item);
                // The companion search is run again for each matched file, so files already moved
                // by an earlier pass are no longer found.
                var fileNames = Directory.GetFiles(Path.Combine(directory), fileNameWithOut + ".*", SearchOption.TopDirectoryOnly);
                foreach (string fileEx in fileNames)
                {
                    string wsFileName = Path.GetFileName(fileEx);

                    if (!File.Exists(Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname, ext, wsFileName)))
                    {
                        File.Copy(fileEx, Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname, ext, wsFileName));
                        // The source is deleted only after its copy succeeds, because an exception
                        // from File.Copy skips the delete.
                        File.Delete(fileEx);
                    }
                }
            }
            directory = Path.Combine(directory, DefaultFileNames.PrideZaDir + projectname, ext);
        }
    }
}
