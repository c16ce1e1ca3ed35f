/*
 * Saves and loads the recent-file list as lines of text: a marker line, the version, the record
 * count, then a type line and a file-name line for each record. Read rejects a wrong marker or
 * version with ArgumentException and replaces Files with what it parses. Write emits the same
 * layout that Read expects.
 */
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;

namespace SyneLin.Common
{
    /// <summary>
    /// Class for recent files.
    /// </summary>
    [Serializable]
    public class RecentFiles
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("recentfiles");
        private const String InitialString = "PrideZaRecentFiles";
        public const Int32 CurrentVersion = 1;
        public RecentFiles()
        {
            Version = CurrentVersion;
            Files = new List<RecentFileRecord>();
        }

        public Int32 Version { get; set; }

        public List<RecentFileRecord> Files { get; set; }

        public void Write(Stream stream)
        {
            ideaLogger.LogDebug($"Write {Files?.Count} files to write");
            // The writer is only flushed, not disposed, because disposing a StreamWriter also
            // closes the caller's stream.
            StreamWriter writer = new StreamWriter(stream);
            writer.WriteLine(InitialString);
            // The constant is written rather than the Version property, so the output always
            // passes Read's version check.
            writer.WriteLine(CurrentVersion.ToString());
            writer.WriteLine(Files.Count.ToString());
            foreach (RecentFileRecord rec in Files)
            {
                // A null type is written as an empty line so that each record keeps exactly two
                // lines. It reads back as an empty string, not null.
                writer.WriteLine(String.IsNullOrEmpty(rec.Type) ? String.Empty : rec.Type);
                writer.WriteLine(rec.FileName);
            }
            writer.Flush();
        }

        public void Read(Stream stream)
        {
            ideaLogger.LogDebug($"Read");
            // Rewinds first, because callers may pass a stream whose position is not at the start.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader reader = new StreamReader(stream);
            if (!reader.ReadLine().Equals(InitialString)) throw new System.ArgumentException();
            var ver = Int32.Parse(reader.ReadLine());
            if (ver != CurrentVersion) throw new System.ArgumentException();
            var count = Int32.Parse(reader.ReadLine());
            // A count of zero or less gives an empty list and skips the record loop.
            if (count > 0) Files = new List<RecentFileRecord>(count); else
            {
                Files = new List<RecentFileRecord>();
                return;
            }
            for (int i = 0; i < count; i++)
            {
                String type = reader.ReadLine();
                String name = reader.ReadLine();
                Files.Add(new RecentFileRecord() { FileName = name, Type = type });
            }            
        }
    }    
}
