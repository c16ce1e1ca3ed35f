using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.Diagnostics.UserEvents;
using Sentry;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// A named logger of the application. Messages may be templates with {Name} holes that take
	/// the property values in order.
	/// </summary>
	public interface IIdeaLogger
	{
		/// <summary>Name the logger was asked for.</summary>
		string LoggerName { get; }

		/// <summary>Name of the application given to <see cref="IdeaDiagnostics.Init"/>.</summary>
		string ApplicationName { get; }

		bool IsDebugEnabled { get; }

		void LogTrace(string message);
		void LogTrace(string message, Exception exception);
		void LogTrace(string messageTemplate, params object[] propertyValues);
		void LogTrace(string messageTemplate, Exception exception, params object[] propertyValues);

		void LogDebug(string message);
		void LogDebug(string message, Exception exception);
		void LogDebug(string messageTemplate, params object[] propertyValues);
		void LogDebug(string messageTemplate, Exception exception, params object[] propertyValues);

		void LogInformation(string message);
		void LogInformation(string message, Exception exception);
		void LogInformation(string messageTemplate, params object[] propertyValues);
		void LogInformation(string messageTemplate, Exception exception, params object[] propertyValues);

		void LogWarning(string message);
		void LogWarning(string message, Exception exception);
		void LogWarning(string messageTemplate, params object[] propertyValues);
		void LogWarning(string messageTemplate, Exception exception, params object[] propertyValues);

		void LogError(string message);
		void LogError(string message, Exception exception);
		void LogError(string messageTemplate, params object[] propertyValues);
		void LogError(string messageTemplate, Exception exception, params object[] propertyValues);

		void LogCritical(string message);
		void LogCritical(string message, Exception exception);
		void LogCritical(string messageTemplate, params object[] propertyValues);
		void LogCritical(string messageTemplate, Exception exception, params object[] propertyValues);

		/// <summary>
		/// Logs at the given level; an error or a critical line is also reported to Sentry.
		/// Returns the id of the Sentry event, empty when none was sent.
		/// </summary>
		SentryId Log(LogLevel level, string messageTemplate, Exception exception, params object[] propertyValues);

		/// <summary>
		/// Logs at the given level; the callback adds attachments to the Sentry report.
		/// </summary>
		SentryId Log(LogLevel level, string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments);

		/// <summary>Logs a user event (usage tracking).</summary>
		void LogEventInformation(IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null, Dictionary<int, string> extendedProperties = null);

		/// <summary>Logs that a screen was shown.</summary>
		void LogScreenViewInformation(string screenName);

		/// <summary>Logs that a modal dialog was shown; disposing the result logs that it closed.</summary>
		IDisposable LogModalDialogScreenViewInformation(string screenName);

		/// <summary>Adds a property to each line logged on this flow until the result is disposed.</summary>
		IDisposable PushProperty(string name, object value);

		/// <summary>Names the operation of each line logged on this flow until the result is disposed.</summary>
		IDisposable PushOperation(string operationName);

		IPerformanceTransaction StartPerformanceTransaction(string name);

		void WithPerformanceTransaction(string name, Action<IPerformanceTransaction> action);

		Task WithPerformanceTransaction(string name, Func<IPerformanceTransaction, Task> action);

		Task WithPerformanceTransactionAsync(string name, Func<IPerformanceTransaction, Task> action);

		Task<T> WithPerformanceTransactionAsync<T>(string name, Func<IPerformanceTransaction, Task<T>> action);
	}
}
