/*
 * Holds process-wide debug switches and appends timestamped lines to a debug log file. Nothing is
 * written until SetDebugFile receives a non-empty path, and the lock serializes appends from
 * concurrent callers.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace SolverMc {
	public static class GData {
		static object debugFile_lock = new object();

		public static string debugFile = string.Empty;
		public static bool isDebugFile = false;
		public static bool debug = false;
		public static bool debugFiles = false;

		public static bool IsDebug() {
			return debug;
		}

		public static void SetDebug(bool debug) {
			GData.debug = debug;
		}

		public static void SetDebugFile(string debugFile) {
			GData.debugFile = debugFile;
			isDebugFile = debugFile != string.Empty ? true : false;
		}

		public static void WriteToDebugFile(string str) {
			if (isDebugFile && debugFile != string.Empty) {
				lock (debugFile_lock) {
					using (var debug = new StreamWriter(new FileStream(debugFile, FileMode.Append))) {
						// Trailing newline characters are trimmed because WriteLine adds its own,
						// and the timestamp shows hours, minutes, seconds and hundredths.
						string strToLine = DateTime.Now.ToString("HH:mm:ss.ff") + "\t" + str.TrimEnd(Environment.NewLine.ToCharArray());
						debug.WriteLine(strToLine);
					}
				}
			}
		}

		public static bool IsDebugFiles() {
			return debugFiles;
		}

		public static void SetDebugFiles(bool debugFiles) {
			GData.debugFiles = debugFiles;
		}

	}
}
