using System;
using System.Collections.Generic;

namespace PrideZa.Plugin
{
	/// <summary>
	/// The logger a plugin writes to; the application hands it in.
	/// </summary>
	public interface IPluginLogger
	{
		void LogTrace(string message, Exception ex = null);

		void LogDebug(string message, Exception ex = null);

		void LogInformation(string message, Exception ex = null);

		void LogWarning(string message, Exception ex = null);

		void LogError(string message, Exception ex = null);

		void LogEventInformation(PrideZa.Public.IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null);
	}
}
