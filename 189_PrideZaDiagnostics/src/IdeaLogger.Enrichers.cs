using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PrideZa.Diagnostics.TraceLog;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Adds a property of its own to each line a logger writes.
	/// </summary>
	public interface IIdeaLogEnricher
	{
		string PropertyName { get; }

		object GetValue();
	}

	/// <summary>The time the process has run, as text (hours, minutes, seconds).</summary>
	public class IdeaLogEnricherTimeToRunext : IIdeaLogEnricher
	{
		public string PropertyName => "TimeToRun";

		public object GetValue() => IdeaLogEnricherTimeToRunSpan.TimeRun().ToString(@"hh\:mm\:ss\.fff");
	}

	/// <summary>The time the process has run, as a span.</summary>
	public class IdeaLogEnricherTimeToRunSpan : IIdeaLogEnricher
	{
		public string PropertyName => "TimeToRunSpan";

		public object GetValue() => TimeRun();

		internal static TimeSpan TimeRun()
		{
			return DateTime.Now - Process.GetCurrentProcess().StartTime;
		}
	}

	/// <summary>
	/// Named values a caller logs together as one line (an attachment of the line).
	/// </summary>
	public class IdeaAppender
	{
		private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

		/// <summary>The values, taken over from another appender (null: none).</summary>
		public IdeaAppender(IdeaAppender other)
		{
			if (other != null)
			{
				values.AddRange(other.values);
			}
		}

		public IdeaAppender Add(string name, string value)
		{
			values.Add(new KeyValuePair<string, string>(name, value));
			return this;
		}

		public override string ToString()
		{
			return string.Join(", ", values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public partial class IdeaLogger
	{
		private readonly List<IIdeaLogEnricher> enrichers = new List<IIdeaLogEnricher>();

		/// <summary>
		/// A logger of the program whose lines go to a log file in the given folder, named after the
		/// process (as before Init).
		/// </summary>
		public IdeaLogger(string logFolder)
			: this(string.Empty, default(LoggerCreationOptions))
		{
			string processName = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
			LogWriter.Configure(logFolder, processName + ".log", true, false, LogLevel.Trace);
		}

		/// <summary>Adds the enricher's property to each line this logger writes from now on.</summary>
		public IdeaLogger AddEnricher(IIdeaLogEnricher enricher)
		{
			enrichers.Add(enricher);
			return this;
		}

		private string Enrichment()
		{
			return enrichers.Count == 0 ? string.Empty : " [" + string.Join(", ", enrichers.Select(e => e.PropertyName + "=" + e.GetValue())) + "]";
		}
	}
}
