/*
 * Holds the recent-file list and stores it as line-based text: a header string, the format
 * version, the entry count, then a type line and a file-name line for each entry. Write emits
 * exactly the layout that Read checks, so the two must change together. Read throws
 * ArgumentException on a wrong header or version and replaces Files with the parsed list.
 */
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;

namespace SyneLin.Common
{
    /// <summary>
    /// class RecentFileRecord
    /// </summary>
    [Serializable]
    public class RecentFileRecord : IRecentFileElement
    {
        public string FileName { get; set; }

        public string Type { get; set; }
    }

    /// <summary>
    /// class RecentFiles
    /// </summary>
    [Serializable]
    public class RecentFiles
    {
        public const int CurrentVersion = 1;

        private const string InitialString = "PrideZaRecentFiles";

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("recentfiles");

        public void Write(Stream stream)
        {
            ideaLogger.LogDebug($"Write {Files?.Count} files to write");
            // The writer is flushed but not disposed, which leaves the caller's stream open for
            // its own using block.
            StreamWriter myStream = new(stream);
            myStream.WriteLine(InitialString);
            myStream.WriteLine(CurrentVersion.ToString());
            myStream.WriteLine(Files.Count.ToString());
            foreach (RecentFileRecord record in Files)
            {
                // A null or empty type becomes an empty line, so each entry keeps its two lines
                // and Read stays aligned.
                myStream.WriteLine(string.IsNullOrEmpty(record.Type) ? string.Empty : record.Type);
                myStream.WriteLine(record.FileName);
            }

            myStream.Flush();
        }

        public void Read(Stream stream)
        {
            ideaLogger.LogDebug("Read");
            // Reading always restarts at the beginning of the stream, whatever its current
            // position.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader myStream = new(stream);
            string first = myStream.ReadLine();
            if (!first.Equals(InitialString))
            {
                throw new ArgumentException();
            }

            int version = int.Parse(myStream.ReadLine());
            if (version != CurrentVersion)
            {
                throw new ArgumentException();
            }

            int count = int.Parse(myStream.ReadLine());
            // A count of zero or less gives an empty list and stops reading. For example, a count
            // of 3 preallocates capacity 3 and then reads 6 more lines.
            if (count > 0)
            {
                Files = new List<RecentFileRecord>(count);
            }
            else
            {
                Files = new List<RecentFileRecord>();
                return;
            }

            for (int i = 0; i < count; i++)
            {
                string type = myStream.ReadLine();
                string fileName = myStream.ReadLine();
                Files.Add(new RecentFileRecord { FileName = fileName, Type = type });
            }
        }

        /// <summary>
        /// ctor
        /// </summary>
        public RecentFiles()
        {
            Version = CurrentVersion;
            Files = new List<RecentFileRecord>();
        }

        /// <summary>
        /// list of recent files
        /// </summary>
        public List<RecentFileRecord> Files { get; set; }

        /// <summary>
        /// version
        /// </summary>
        public int Version { get; set; }
    }
}
