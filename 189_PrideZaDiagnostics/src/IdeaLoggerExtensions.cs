using System;

namespace PrideZa.Diagnostics
{
	public static class IdeaLoggerExtensions
	{
		/// <summary>Logs a failure of a step that the caller goes on after (an error line).</summary>
		public static void LogFail(this IIdeaLogger logger, string message, Exception exception)
		{
			logger.LogError(message, exception);
		}

		/// <summary>True when messages of the Trace level are written.</summary>
		public static bool IsTraceEnabled(this IIdeaLogger logger)
		{
			return TraceLog.LogWriter.IsEnabled(LogLevel.Trace);
		}

		/// <summary>Logs the appender's named values as one information line, after the message if one is given.</summary>
		public static void LogInformation(this IIdeaLogger logger, string message = null, IdeaAppender attachment = null)
		{
			logger.LogInformation(string.Join(" ", new[] { message, attachment?.ToString() }).Trim());
		}
	}
}
