/*
 * Supplies text lines, either from a given array or read from a file, and can read any other
 * file's lines on demand.
 */
using System;
using System.IO;

namespace DotNetKit
{
    public class FileReader : IFileReader
    {
        private readonly string[] lines;

        public FileReader(string[] lines)
        {
            this.lines = lines;
        }

        public FileReader(string file)
        {
            // A null or empty path gives no lines and skips the environment-variable merge below.
            if (string.IsNullOrEmpty(file))
            {
                this.lines = new string[0];
                return;
            }

            this.lines = File.ReadAllLines(file);
            string iniLinesPath = Environment.GetEnvironmentVariable("LAUNCHER_BYPASS_INI_LOCATION");
            // Lines from the file named by the variable are appended only when that file exists,
            // after a "\r\n" separator entry.
            if ((iniLinesPath != "") && File.Exists(iniLinesPath))
            {
                var aggregatedLines = new System.Collections.Generic.List<string>(this.lines);
                aggregatedLines.Add("\r\n");
                aggregatedLines.AddRange(File.ReadLines(iniLinesPath));
                this.lines = aggregatedLines.ToArray();
            }
        }

        public string[] Lines()
        {
            return lines;
        }

        public string[] Lines(string filePath)
        {
            // A missing file yields an empty array instead of throwing.
            if (!File.Exists(filePath))
            {
                return new string[0];
            }

            return File.ReadAllLines(filePath);
        }
    }
}
