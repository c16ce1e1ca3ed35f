using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;


namespace SyneLin.Compare
{
	/// <summary>
	/// Helper operations for building per-check log file paths when multiple test
	/// cases run concurrently.
	/// </summary>
	public static class CheckLogFilePath
	{
		/// <summary>
		/// Derives a log file path just for one check. When the same test executable
		/// runs several check cases in parallel, they would otherwise all append to
		/// one shared log file. The returned path reuses the base log file name with
		/// the check name appended, e.g. connection[T01.07.01-x.con].log for a base
		/// connection.log and check T01.07.01-x.con.
		/// </summary>
		/// <param name="logFilePath">The base log file path, may be null or empty.</param>
		/// <param name="check">The name of the check case the log belongs to, may be null or empty.</param>
		/// <returns>The per-check log file path, or the unchanged base path when there is no check name.</returns>
		public static string ForCheck(string logFilePath, string check)
		{
			// With no base path or no check name the base path comes back unchanged, null
			// included.
			if (string.IsNullOrEmpty(logFilePath) || string.IsNullOrEmpty(check))
				return logFilePath;

			// remove characters that are invalid in a file name
			string safeCheck = check;
			foreach (char invalidChar in Path.GetInvalidFileNameChars())
				safeCheck = safeCheck.Replace(invalidChar.ToString(), string.Empty);

			// A check name made only of invalid characters would give an empty bracket pair, so
			// the base path is kept instead.
			if (safeCheck.Length == 0)
				return logFilePath;

			string directory = Path.GetDirectoryName(logFilePath);
			string fileName = Path.GetFileNameWithoutExtension(logFilePath)
				+ "[" + safeCheck + "]" + Path.GetExtension(logFilePath);

			// A bare file name has no directory part, and the result then stays relative to the
			// working directory.
			return string.IsNullOrEmpty(directory) ? fileName : Path.Combine(directory, fileName);
		}
	}


	/// <summary>
	/// Comparison utility that recursively compares given two (XML) files.
	/// </summary>
	public class CompareTwoFiles
	{
		/// <summary>
		/// Up to six attempts in all, the first try plus five retries, about 100 ms of waiting at
		/// most.
		/// </summary>
		private const int LogWriteRetries = 5;  
		private const int LogWriteRetryDelayMs = 20;


		private string tstFile;
		private string chkFile;
		private string logFile;

		private double relTolerance;
		public CompareResult Result { get; protected set; }

		public CompareTwoFiles(string tstFile, string chkFile, string logFile)
		{
			this.tstFile = tstFile;
			this.chkFile = chkFile;
			this.logFile = logFile;

			// initial values
			relTolerance = 10e-4;
		}

		/// <summary>
		/// The relative tolerance for comparision.
		/// </summary>
		public double RelativeTolerance
		{
			get { return relTolerance; }
			set { relTolerance = value; }
		}

		/// <summary>
		/// The name of the file to be checked.
		/// </summary>
		public string TSTFile
		{
			get { return this.tstFile; }
			set { this.tstFile = value; }
		}

		/// <summary>
		/// The name of the file to be compared with.
		/// </summary>
		public string CHKFile
		{
			get { return this.chkFile; }
			set { this.chkFile = value; }
		}

		/// <summary>
		/// This method must be overriden. It represents the test itself.
		/// </summary>
		public virtual void Run()
		{

		}

		/// <summary>
		/// Compares two values. In case of double numbers it will use the relative tolerance.
		/// </summary>
		/// <param name="tstVal"></param>
		/// <param name="chkVal"></param>
		/// <returns></returns>
		protected bool CompareValue(string tstVal, string chkVal)
		{
			// Exact text match first, so equal non-numeric strings and identical numbers pass
			// without parsing.
			if (tstVal.Equals(chkVal))
			{
				return true;
			}
			else
			{
				// Test values inside the open range (-0.01, 0.01) get a fixed absolute tolerance,
				// since a relative one would shrink towards zero.
				double Tol_Eq_Zero_Upper = 10.0e-3;
				double Tol_Eq_Zero_Lower = -10.0e-3;

				double NewTol = 0;

				double NewTolRel = 0;
				double val = 0;
				double chkVal2 = 0;

				// Invariant culture with thousands separators, so "1,234.5" parses to 1234.5
				// whatever the machine locale is.
				bool istval = double.TryParse(tstVal, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out val);
				bool ischkVal = double.TryParse(chkVal, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out chkVal2);

				if (istval && ischkVal)
				{
					if ((Tol_Eq_Zero_Lower < val) && (val < Tol_Eq_Zero_Upper))
					{
						NewTol = 1e-6;
					}
					else
					{
						// The tolerance scales with the test value, not the check value; for 200
						// and 0.001 it is 0.2.
						NewTol = val * relTolerance;
						NewTol = System.Math.Abs(NewTol);
					}

					// Strict comparison: a difference exactly equal to the tolerance fails.
					if (System.Math.Abs(val - chkVal2) < NewTol)
					{
						return true;
					}

					// Both values practically zero also pass.
					if (System.Math.Abs(val) < 1e-12 && System.Math.Abs(chkVal2) < 1e-12)
					{
						return true;
					}

					return false;
				}
				else
				{
					// When either side is not a number, only exact text equality counts, and that
					// was already false above.
					return tstVal.Equals(chkVal);
				}
			}
		}

		/// <summary>
		/// Writes log file.
		/// </summary>
		/// <param name="logText"></param>
		protected void WriteToLog(List<string> logText)
		{
			// A null log path turns logging off silently.
			if (logFile == null)
			{
				return;
			}

			// several check cases can write to the same log file concurrently, so if
			// the file is momentarily locked or out of access we wait and retry instead
			// of throwing and marking the whole check case as error
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					// Append mode creates the file if missing; FileShare.Read lets readers in but
					// keeps other writers out while a batch is written, so lines of one call stay
					// together.
					using (FileStream fs = new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.Read))
					using (StreamWriter sw = new StreamWriter(fs))
					{
						foreach (string text in logText)
							sw.WriteLine(text);
					}
					break;
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)  // pending file lock during concurrent writes, give up after a few retries
				{
					if (attempt >= LogWriteRetries)
					{
						// After the last retry a warning is printed and the log lines are dropped
						// instead of failing the check.
						Console.WriteLine($"WARNING: writing to the log {logFile} failed after {attempt + 1} attempts: {ex}");
						break;
					}

					Thread.Sleep(LogWriteRetryDelayMs);
				}
			}
		}
	}
}
