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
	}
}
