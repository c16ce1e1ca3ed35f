/*
 * Keeps one in-process, most-recent-first list of opened files, persisted as a text file under the
 * local application data folder. The private constructor, reached through Instance, loads or
 * re-creates the file and then starts watching it. AddRecord and RemoveRecord edit the list and
 * rewrite the whole file. The watcher's handler reloads the file and raises OnRecentFilesChanged.
 * Edits and reloads are serialized by a lock on syncRoot.
 */
using GALVENO.Common;
using GALVENO.UI.Common.RecentFiles;
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace SyneLin.Common
{
    /// <summary>
    /// class RecentFilesManager
    /// </summary>
    public class RecentFilesManager : IRecentFilesManager
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("recentfilesmanager");

        private const string RecentFileName = "PrideZaRecentFiles.txt";

        private string dir;

        private string recentFilesFileName;

        private RecentFiles myRecentFiles;

        /// <summary>
        /// Construction, including its file I/O and watcher setup, is deferred until Instance is
        /// first read, and the default Lazy mode runs the factory only once even when threads race.
        /// </summary>
        private static Lazy<RecentFilesManager> lazyInstance = new(() => new RecentFilesManager());

        private const int MaxRecentFilesCount = 10;

        public static RecentFilesManager Instance
        {
            get { return lazyInstance.Value; }
        }

        public IEnumerable<RecentFileRecord> MyRecentFiles
        {
            get { return myRecentFiles.Files; }
        }

        public int MaxRecentFileCount
        {
            get { return MaxRecentFilesCount; }
        }

        private XmlSerializer xmlSerializer;

        public event EventHandler OnRecentFilesChanged;

        private FileSystemWatcher fileWatcher;

        private readonly object syncRoot = new();

        /// <summary>
        /// ctor
        /// </summary>
        private RecentFilesManager()
        {
            dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN");
            recentFilesFileName = Path.Combine(dir, RecentFileName);
            xmlSerializer = new XmlSerializer(typeof(RecentFiles));
            myRecentFiles = new RecentFiles();
            ideaLogger.LogDebug($"RecentFilesManager");

            Directory.CreateDirectory(dir);

            try
            {
                using (ExclusiveFileStream fileStream = new(recentFilesFileName, FileMode.OpenOrCreate, FileOptions.None))
                {
                    // A file shorter than two bytes, including the empty one that OpenOrCreate
                    // makes on first run, is treated as new and gets the empty list written to it.
                    if (fileStream.Length < 2)
                    {
                        ideaLogger.LogDebug($"Recent file '{recentFilesFileName}' is too short, re-creating file...");
                        CreateNewRecentFilesFile(fileStream);
                    }
                    else
                    {
                        ideaLogger.LogDebug($"Reading content of recent file '{recentFilesFileName}'...");
                        try
                        {
                            myRecentFiles.Read(fileStream);
                            RecentFileRecord lastProject = myRecentFiles.Files.FirstOrDefault();
                            // The first record is the most recent one; with an empty list, null is
                            // stored as the last project.
                            DE.Instance.Data.Remove(DataMembers.LastProject);
                            DE.Instance.Data.Add(DataMembers.LastProject, lastProject?.FileName);
                        }
                        catch (Exception ex)
                        {
                            ideaLogger.LogInformation($"Recent file '{recentFilesFileName}' seems to be corrupted. Calling the method 'CreateNewRecentFilesFile' to recover this file", ex);
                            CreateNewRecentFilesFile(fileStream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, so the manager still starts with whatever list it
                // holds and the watcher is still set up.
                ideaLogger.LogWarning("Failed to initialize the recent file", ex);
            }

            // Only the recent-files name in the directory is watched; writes made by this instance
            // also raise Changed, so they get reloaded too.
            fileWatcher = new(dir);
            fileWatcher.Filter = RecentFileName;
            fileWatcher.Changed += NotifyRecentFilesChange;
            fileWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// add new record
        /// </summary>
        /// <param name="fileName"></param>
        public void AddRecord(string fileName, string type)
        {
            ideaLogger.LogDebug($"AddRecord {fileName}");
            lock (syncRoot)
            {
                //find record with same name and replace it
                RecentFileRecord rf = myRecentFiles.Files.FirstOrDefault(rf => rf.FileName != null && rf.FileName.Equals(fileName));

                // index stays 0 for a new name, while an existing entry that is already at the
                // front makes the call return without writing.
                int index = 0;
                if (rf != null)
                {
                    index = myRecentFiles.Files.IndexOf(rf);
                    if (index == 0)
                    {
                        return;
                    }
                }

                if (index > 0)
                {
                    myRecentFiles.Files.RemoveAt(index);
                }

                // The newest entry goes first. For example, with 10 entries and a new name, the
                // list briefly holds 11, and the entry at index 10, the oldest, is dropped.
                myRecentFiles.Files.Insert(0, new RecentFileRecord { FileName = fileName, Type = type });
                if (myRecentFiles.Files.Count > MaxRecentFilesCount)
                {
                    myRecentFiles.Files.RemoveAt(MaxRecentFilesCount);
                }

                using (ExclusiveFileStream fileStream = new(recentFilesFileName, FileMode.OpenOrCreate, FileOptions.None))
                {
                    WriteRecentFiles(fileStream);
                }
            }
        }

        public void RemoveRecord(RecentFileRecord rfr)
        {
            ideaLogger.LogDebug($"RemoveRecord '{rfr?.FileName}'");
            lock (syncRoot)
            {
                // The file is rewritten only when a record was removed. List.Remove uses Equals,
                // which RecentFileRecord does not override, so only the same instance matches.
                if (myRecentFiles.Files.Remove(rfr))
                {
                    using (ExclusiveFileStream fileStream = new(recentFilesFileName, FileMode.OpenOrCreate, FileOptions.None))
                    {
                        WriteRecentFiles(fileStream);
                    }
                }
            }
        }

        private void WriteRecentFiles(FileStream fileStream)
        {
            ideaLogger.LogDebug($"WriteRecentFiles");
            // Truncating first stops a shorter list from leaving old lines after the new content.
            fileStream.SetLength(0);
            myRecentFiles.Write(fileStream);
        }

        private void NotifyRecentFilesChange(object source, FileSystemEventArgs e)
        {
            ideaLogger.LogDebug($"NotifyRecentFilesChange");
            try
            {
                lock (syncRoot)
                {
                    // Parsing into a fresh object means a failed read leaves myRecentFiles
                    // untouched; the swap happens only after the whole read succeeds.
                    RecentFiles loaded = new RecentFiles();
                    using (ExclusiveFileStream fileStream = new(recentFilesFileName, FileMode.OpenOrCreate, FileOptions.None))
                    {
                        loaded.Read(fileStream);
                    }
                    myRecentFiles = loaded;
                }
            }
            catch
            {
                // Any failure opening or parsing the file keeps the current list and raises no
                // event.
                return;
            }

            // The event is raised outside the lock, on the watcher's thread and with null args, so
            // handlers can call back into the manager.
            if (OnRecentFilesChanged != null)
            {
                OnRecentFilesChanged(this, null);
            }
        }

        /// <summary>
        /// Creates new file in the folder with the same name
        /// </summary>
        /// <param name="fileStream"></param>
        private void CreateNewRecentFilesFile(FileStream fileStream)
        {
            ideaLogger.LogDebug($"CreateNewRecentFilesFile");
            fileStream.Position = 0;
            myRecentFiles.Write(fileStream);
        }
    }
}
