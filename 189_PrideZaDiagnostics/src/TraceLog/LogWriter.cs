using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace PrideZa.Diagnostics.TraceLog
{
	/// <summary>
	/// Writes the log lines of all loggers: to the log file set by <see cref="IdeaDiagnostics.Init"/>
	/// (before Init, a file named after the process) and, where asked, to the console.
	/// </summary>
	internal static class LogWriter
	{
		private static readonly object sync = new object();
		private static readonly Regex templateHole = new Regex(@"\{([A-Za-z_@$][A-Za-z0-9_]*)(?::([^}]*))?\}");

		private static string logFilePath;
		private static bool logToConsole;
		private static LogLevel minimumLevel = LogLevel.Trace;

		/// <summary>The per-user folder the log files go to when no settings name one.</summary>
		internal static string DefaultLogFolder
		{
			get { return Path.Combine(Path.GetTempPath(), "PrideZa", "Logs"); }
		}

		/// <summary>Full path of the file the lines go to now.</summary>
		internal static string LogFilePath
		{
			get
			{
				lock (sync)
				{
					if (logFilePath == null)
					{
						string processName = AppDomain.CurrentDomain.FriendlyName;
						logFilePath = Path.Combine(DefaultLogFolder, Path.GetFileNameWithoutExtension(processName) + ".log");
					}
					return logFilePath;
				}
			}
		}

		internal static void Configure(string folder, string fileName, bool append, bool toConsole, LogLevel minimum)
		{
			lock (sync)
			{
				string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(folder ?? DefaultLogFolder, fileName);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				if (!append && File.Exists(path))
				{
					File.Delete(path);
				}
				logFilePath = path;
				logToConsole = toConsole;
				minimumLevel = minimum;
			}
		}

		internal static void Reset()
		{
			lock (sync)
			{
				logFilePath = null;
				logToConsole = false;
				minimumLevel = LogLevel.Trace;
			}
		}

		internal static bool IsEnabled(LogLevel level)
		{
			return level >= minimumLevel;
		}

		/// <summary>Fills the {Name} holes of a template with the values in order.</summary>
		internal static string Render(string template, object[] values)
		{
			if (template == null)
			{
				return string.Empty;
			}
			if (values == null || values.Length == 0)
			{
				return template;
			}
			int index = 0;
			return templateHole.Replace(template, match =>
			{
				if (index >= values.Length)
				{
					return match.Value;
				}
				object value = values[index++];
				string format = match.Groups[2].Success ? match.Groups[2].Value : null;
				if (value is IFormattable formattable && format != null)
				{
					return formattable.ToString(format, CultureInfo.InvariantCulture);
				}
				return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "null";
			});
		}

		internal static void Write(LogLevel level, string loggerName, string text, Exception exception)
		{
			if (!IsEnabled(level))
			{
				return;
			}
			var line = new StringBuilder();
			line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
			line.Append(" [").Append(LevelName(level)).Append("] ");
			line.Append(loggerName).Append(": ").Append(text);
			if (exception != null)
			{
				line.AppendLine().Append(exception);
			}
			string lineText = line.ToString();
			lock (sync)
			{
				string path = LogFilePath;
				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(path));
					File.AppendAllText(path, lineText + Environment.NewLine, Encoding.UTF8);
				}
				catch (IOException)
				{
					// A log line that cannot be written must not break the caller.
				}
				catch (UnauthorizedAccessException)
				{
				}
				if (logToConsole)
				{
					Console.WriteLine(lineText);
				}
			}
		}

		private static string LevelName(LogLevel level)
		{
			switch (level)
			{
				case LogLevel.Trace: return "TRC";
				case LogLevel.Debug: return "DBG";
				case LogLevel.Information: return "INF";
				case LogLevel.Warning: return "WRN";
				case LogLevel.Error: return "ERR";
				default: return "CRT";
			}
		}
	}
}
