using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Models.Communication
{
    /// <summary>
    /// For building <see cref="FolderFileInfo{T}"/>.
    /// </summary>
    internal sealed class FolderMonitorSettings
    {
        /// <summary>
        /// An empty prefix matches every file that has the extension.
        /// </summary>
        public FolderMonitorSettings(string folderFullPath) : this(folderFullPath, string.Empty)
        { }

        public FolderMonitorSettings(string folderFullPath, string filePrefix) : this(folderFullPath, filePrefix, ".json")
        { }

        /// <summary>
        /// ctor.
        /// With this ctor DirectoryInfo is not NULL.
        /// </summary>
        /// <param name="folderFullPath">A valid folder path.</param>
        /// <exception cref="ArgumentException">Is thrown when folderFullPath parameter is NULL or whiteSpace or not a valid directory.</exception>
        public FolderMonitorSettings(string folderFullPath, string filePrefix, string extension)
        {
            // The folder is checked at construction time, so the settings cannot be built for a
            // folder that does not exist yet. Callers have to create it first.
            DirectoryInfo = new DirectoryInfo(GuardFolder(folderFullPath));
            Extension = extension;
            Prefix = filePrefix;
        }

        /// <summary>
        /// Gets the directory information.
        /// </summary>
        public DirectoryInfo DirectoryInfo { get; }

        /// <summary>
        /// Gets the extension.
        /// </summary>
        public string Extension { get; }

        /// <summary>
        /// Gets the prefix.
        /// </summary>
        /// <value>The prefix.</value>
        public string Prefix { get; }


        /// <summary>
        /// Guard the folder path.
        /// </summary>
        /// <param name="folderFullPath">The folder full path.</param>
        /// <returns>
        /// Returns the input parameter folderFullPath if it is Not NULL or whiteSpace and a valid directory already. 
        /// </returns>
        /// <exception cref="ArgumentException">
        /// folder;Parameter should not be NULL or whitespace.
        /// or folder;{folder} does not exists!
        /// </exception>
        private static string GuardFolder(string folderFullPath)
        {
            // Null, empty and whitespace paths are all rejected before the existence check.
            if (string.IsNullOrWhiteSpace(folderFullPath))
            {
                throw new ArgumentException("Parameter should not be NULL or whitespace", nameof(folderFullPath));
            }
            if (!Directory.Exists(folderFullPath))
            {
                throw new ArgumentException($"'{folderFullPath}' does not exists!", nameof(folderFullPath));
            }
            return folderFullPath;
        }
    }
}
