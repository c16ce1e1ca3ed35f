/*
 * Adapts a plugin-facing logging interface onto a shared IIdeaLogger. Each level method forwards
 * the message, picking the overload with or without an exception depending on whether one was
 * passed. Internal user events go straight through, while public ones are copied into a
 * PrideZaPublicEvent and then routed through the internal overload. GetPluginLogger wraps a logger
 * fetched by name with default creation options.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Diagnostics.UserEvents;
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.PluginAdapter
{
	/// <summary>
	/// The logger for the plugin. Just an adapter for IIdeaLogger.
	/// </summary>
	public class PluginLogger : PrideZa.Plugin.IPluginLogger
	{
		/// <summary>
		/// Assigned only in the constructor, after a null check, so the forwarding methods use it
		/// without checking.
		/// </summary>
		private IIdeaLogger ideaLogger;

		public PluginLogger(IIdeaLogger ideaLogger)
		{
			if (ideaLogger == null)
			{
				throw new System.ArgumentNullException("ideaLogger instance cannot be null.");
			}
			this.ideaLogger = ideaLogger;
		}
		public void LogTrace(string message, System.Exception ex = null)
		{
			// A null exception selects the message-only overload instead of passing null to the
			// exception overload.
			if (ex != null)
			{
				ideaLogger.LogTrace(message, ex);
			}
			else
			{
				ideaLogger.LogTrace(message);
			}
		}

		public void LogDebug(string message, System.Exception ex = null)
		{
			if (ex != null)
			{
				ideaLogger.LogDebug(message, ex);
			}
			else
			{
				ideaLogger.LogDebug(message);
			}
		}

		public void LogInformation(string message, System.Exception ex = null)
		{
			if (ex != null)
			{
				ideaLogger.LogInformation(message, ex);
			}
			else
			{
				ideaLogger.LogInformation(message);
			}
		}

		public void LogWarning(string message, System.Exception ex = null)
		{
			if (ex != null)
			{
				ideaLogger.LogWarning(message, ex);
			}
			else
			{
				ideaLogger.LogWarning(message);
			}
		}

		public void LogError(string message, System.Exception ex = null)
		{
			if (ex != null)
			{
				ideaLogger.LogError(message, ex);
			}
			else
			{
				ideaLogger.LogError(message);
			}
		}

		public void LogEventInformation(IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null)
		{
			this.ideaLogger.LogEventInformation(userEvent, screenName, eventCustomDimensions);
		}

		/// <summary>
		/// Each call builds a new adapter around the logger that IdeaDiagnostics returns for this
		/// name.
		/// </summary>
		public static PrideZa.Plugin.IPluginLogger GetPluginLogger(string name)
		{
			return new PluginLogger(IdeaDiagnostics.GetLogger(name, LoggerCreationOptions.Default));
		}

		/// <summary>
		/// Overload for the public event interface: copies category, name, action, label and value
		/// into a PrideZaPublicEvent so the shared logger only ever receives the internal event
		/// form.
		/// </summary>
		public void LogEventInformation(PrideZa.Public.IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null)
		{
			PrideZa.Diagnostics.UserEvents.IIdeaUserEvent ue = new PrideZa.Diagnostics.UserEvents.PrideZaPublicEvent(userEvent.EventCategory, userEvent.EventName, userEvent.EventAction, userEvent.EventLabel, userEvent.EventValue);
			// The declared type of ue is the internal event interface, so this call resolves to
			// the internal overload and does not recurse into this method.
			LogEventInformation(ue, screenName, eventCustomDimensions);
		}
	}
}
