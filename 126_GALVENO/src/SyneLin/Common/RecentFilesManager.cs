/*
 * Keeps one shared list of up to ten recently opened files, newest first, and stores it as a text
 * file under the local application data folder. The constructor loads that file, or rewrites it
 * when it is shorter than two bytes or cannot be parsed, and then starts watching it. AddRecord
 * and RemoveRecord change the in-memory list and rewrite the whole file. The watcher reloads the
 * list whenever the file changes, including after these writes, and then raises
 * OnRecentFilesChanged. After construction, every read or change of the list holds syncRoot.
 */
using GALVENO.Common;
using GALVENO.UI.Common.RecentFiles;
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SyneLin.Common
{
    public class RecentFilesManager : IRecentFilesManager
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("recentfilesmanager");
        /// <summary>
        /// Built on first use of Instance. Lazy's default mode makes creation thread-safe, so only
        /// one manager and one watcher are created.
        /// </summary>
        private static Lazy<RecentFilesManager> lazyInstance =
            new Lazy<RecentFilesManager>(() => new RecentFilesManager());
        private const String RecentFileName = @"PrideZaRecentFiles.txt";

        private String dir;
        private String recentFilesFileName;
        private RecentFiles myRecentFiles;
        private FileSystemWatcher fileWatcher;
        private readonly object syncRoot = new object();
        const int MaxRecentFilesCount = 10;

        /// <summary>
        /// Private, so instances come only from Instance. Directory.CreateDirectory does nothing
        /// when the folder already exists.
        /// </summary>
        private RecentFilesManager()
        {
            dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN");
            recentFilesFileName = Path.Combine(dir, RecentFileName);
            Directory.CreateDirectory(dir);
            myRecentFiles = new RecentFiles();
            ideaLogger.LogDebug("RecentFilesManager");

            using (ExclusiveFileStream fileStream = new ExclusiveFileStream(recentFilesFileName, System.IO.FileMode.OpenOrCreate))
            {
                try
                {
                    // A file under two bytes cannot hold the header, so it is treated as new. This
                    // is the case on first run, when OpenOrCreate has just created an empty file.
                    if(fileStream.Length < 2)
                    {
                        ideaLogger.LogDebug("Recent file '" + recentFilesFileName + "' is too short, re-creating file...");
                        CreateNewRecentFilesFile(fileStream);
                    }
                    else
                    {
                        ideaLogger.LogDebug("Reading content of recent file '" + recentFilesFileName + "'...");
                        try
                        {
                            myRecentFiles.Read(fileStream);
                            var filename = this.myRecentFiles.Files.FirstOrDefault();
                            DE.Instance.Data.Remove(881);
                            DE.Instance.Data.Add(881, filename?.FileName);
                        }
                        catch (Exception ex)
                        {
                            // Any parse failure, such as a wrong first line or version, rewrites
                            // the file from whatever list is in memory.
                            ideaLogger.LogInformation("Recent file '" + recentFilesFileName + "' seems to be corrupted. Calling the method 'CreateNewRecentFilesFile' to recover this file", ex);
                            CreateNewRecentFilesFile(fileStream);
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    // Failures here are only logged, and the manager still starts with its
                    // in-memory list and the watcher below.
                    ideaLogger.LogWarning("Failed to initialize the recent file", ex);
                }
            }

            // The watcher is started after the initial load and write, so that write raises no
            // Changed event. The filter limits events to the recent-files name inside dir.
            fileWatcher = new FileSystemWatcher(dir);
            fileWatcher.Filter = RecentFileName;
            fileWatcher.Changed += NotifyRecentFilesChange;
            fileWatcher.EnableRaisingEvents = true;
        }

        public event EventHandler OnRecentFilesChanged;

        public static RecentFilesManager Instance
        {
            get
            {
                return lazyInstance.Value;
            }
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while another thread
        /// adds, removes or reloads records.
        /// </summary>
        public IEnumerable<RecentFileRecord> MyRecentFiles { get { lock (syncRoot) { return this.myRecentFiles.Files.ToList(); } } }

        public int MaxRecentFileCount => MaxRecentFilesCount;

        /// <summary>
        /// Moves or inserts the name at the top of the list, using an exact, case-sensitive
        /// comparison of names. With [A, B, C], adding B finds index 1, removes it and inserts it
        /// at 0, giving [B, A, C]. Adding A again returns at once without writing and keeps A's old
        /// type. With ten entries, a new name makes eleven, and the entry at index 10, the oldest,
        /// is dropped.
        /// </summary>
        public void AddRecord(String fileName, String type)
        {
            ideaLogger.LogDebug($"AddRecord {fileName}");
            lock (syncRoot)
            {
                // remove the file from the recent files list to add it to the top of the list
                var file = this.myRecentFiles.Files.FirstOrDefault(rf => rf.FileName != null && rf.FileName.Equals(fileName));
                // index stays 0 for a name that is not in the list, so nothing is removed before
                // the insert.
                int index = 0;
                if (file != null)
                {
                    // this file is at the top of the list, do not save the information
                    index = this.myRecentFiles.Files.IndexOf(file);
                    if (index == 0)
                        return;
                }
                if (index > 0)
                {
                    this.myRecentFiles.Files.RemoveAt(index);
                }
                this.myRecentFiles.Files.Insert(0, new RecentFileRecord() { FileName = fileName, Type = type });
                // if the recent list is too long, remove the oldest item
                if (this.myRecentFiles.Files.Count > MaxRecentFilesCount)
                    this.myRecentFiles.Files.RemoveAt(MaxRecentFilesCount);

                // The write happens while the lock is still held, so the file matches the list
                // that was just changed.
                using (ExclusiveFileStream fileStream = new ExclusiveFileStream(recentFilesFileName, System.IO.FileMode.OpenOrCreate))
                {
                    WriteRecentFiles(fileStream);
                }
            }
        }

        /// <summary>
        /// List.Remove compares by reference, because RecentFileRecord does not override Equals, so
        /// rfr must be an object that is currently in the list. A record obtained before a reload
        /// by the watcher no longer matches, and nothing is removed. The file is rewritten only
        /// when a record was removed.
        /// </summary>
        public void RemoveRecord(RecentFileRecord rfr)
        {
            ideaLogger.LogDebug($"RemoveRecord '{rfr?.FileName}'");
            lock (syncRoot)
            {
                if (this.myRecentFiles.Files.Remove(rfr))
                {
                    using (ExclusiveFileStream fileStream = new ExclusiveFileStream(recentFilesFileName, System.IO.FileMode.OpenOrCreate))
                    {
                        WriteRecentFiles(fileStream);
                    }
                }
            }
        }

        private void WriteRecentFiles(FileStream fileStream)
        {
            ideaLogger.LogDebug($"WriteRecentFiles");
            // Truncating first stops a shorter list from leaving old lines at the end of the file.
            fileStream.SetLength(0);
            this.myRecentFiles.Write(fileStream);
        }

        /// <summary>
        /// Runs on the watcher's thread. Any failure to open or parse the file ends the handler
        /// without raising the event. The event is raised after the lock is released, with null
        /// arguments.
        /// </summary>
        private void NotifyRecentFilesChange(object source, FileSystemEventArgs e)
        {
            ideaLogger.LogDebug($"NotifyRecentFilesChange");
            try
            {
                lock (syncRoot)
                {
                    using (ExclusiveFileStream fileStream = new ExclusiveFileStream(recentFilesFileName, System.IO.FileMode.OpenOrCreate))
                    {
                        this.myRecentFiles.Read(fileStream);
                    }
                }
            }
            catch
            {
                return;
            }
            
            if (this.OnRecentFilesChanged != null)
            {
                this.OnRecentFilesChanged(this, null);
            }
        }
        /// <summary>
        /// Writes the in-memory list from the start of the stream. The constructor calls it after
        /// finding a file that is too short or cannot be read.
        /// </summary>
        private void CreateNewRecentFilesFile(FileStream fileStream)
        {            
            ideaLogger.LogDebug($"CreateNewRecentFilesFile"); 
            fileStream.Position = 0;
            this.myRecentFiles.Write(fileStream);
        }
    }
}
