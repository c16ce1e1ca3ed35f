using System;
using System.IO;
using System.IO.Compression;

namespace SyneLin.TemplateFileManagerUI.Tools
{
    /// <summary>
    /// The packed export file of templates (.exp): a zip archive of a folder holding the index
    /// export "tfm.exp" with the templates' manifests, files and thumbnails.
    /// </summary>
    public static class ExportFileHelper
    {
        /// <summary>Makes a new empty folder in the temporary folder and returns its path.</summary>
        public static string CreateTempDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tfm" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Packs the files of the folder (with its subfolders) into the export file.</summary>
        public static void CreateExportFile(string sourceDirectory, string exportFileName)
        {
            string root = Path.GetFullPath(sourceDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (var stream = new FileStream(exportFileName, FileMode.Create, FileAccess.Write))
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                {
                    string entryName = file.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                    var entry = archive.CreateEntry(entryName);
                    using (var entryStream = entry.Open())
                    using (var fileStream = File.OpenRead(file))
                    {
                        fileStream.CopyTo(entryStream);
                    }
                }
            }
        }

        /// <summary>
        /// Unpacks the export file into the folder; an entry that would land outside the folder is
        /// refused (InvalidDataException).
        /// </summary>
        public static void ExtractExportFile(string targetDirectory, string exportFileName)
        {
            string root = Path.GetFullPath(targetDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (var stream = new FileStream(exportFileName, FileMode.Open, FileAccess.Read))
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                foreach (var entry in archive.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
                    if (!target.StartsWith(root, StringComparison.Ordinal))
                    {
                        throw new InvalidDataException("Export file entry outside the target folder: " + entry.FullName);
                    }

                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (var entryStream = entry.Open())
                    using (var fileStream = new FileStream(target, FileMode.Create, FileAccess.Write))
                    {
                        entryStream.CopyTo(fileStream);
                    }
                }
            }
        }
    }
}
