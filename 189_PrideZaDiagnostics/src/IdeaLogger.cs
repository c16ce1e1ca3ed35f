using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Diagnostics.TraceLog;
using Sentry;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// The logger handed out by <see cref="IdeaDiagnostics.GetLogger"/>: writes through
	/// <see cref="LogWriter"/> and reports errors through the diagnostics' Sentry collector.
	/// </summary>
	public partial class IdeaLogger : IIdeaLogger
	{
		/// <summary>Properties and operations pushed on the current flow, innermost last.</summary>
		private static readonly AsyncLocal<KeyValuePair<string, object>[]> pushed = new AsyncLocal<KeyValuePair<string, object>[]>();

		private const string OperationKey = "Operation";

		private readonly LoggerCreationOptions options;
		private readonly string writtenName;

		internal IdeaLogger(string loggerName, LoggerCreationOptions options)
		{
			this.LoggerName = loggerName ?? string.Empty;
			this.options = options;
			if ((options & LoggerCreationOptions.ShortCategoryNameOnly) != 0 && this.LoggerName.Contains('.'))
			{
				this.writtenName = this.LoggerName.Substring(this.LoggerName.LastIndexOf('.') + 1);
			}
			else
			{
				this.writtenName = this.LoggerName;
			}
			if ((options & LoggerCreationOptions.LogHeaderAndFooter) != 0)
			{
				Write(LogLevel.Debug, "Logger created", null, null);
				AppDomain.CurrentDomain.ProcessExit += (s, e) => Write(LogLevel.Debug, "Logger closed", null, null);
			}
		}

		public static IIdeaLogger Create(string loggerName, LoggerCreationOptions options = default)
		{
			return IdeaDiagnostics.GetLogger(loggerName, options);
		}

		public string LoggerName { get; }

		public string ApplicationName
		{
			get { return IdeaDiagnostics.ApplicationName; }
		}

		public bool IsDebugEnabled
		{
			get { return LogWriter.IsEnabled(LogLevel.Debug); }
		}

		public void LogTrace(string message) => Write(LogLevel.Trace, message, null, null);
		public void LogTrace(string message, Exception exception) => Write(LogLevel.Trace, message, exception, null);
		public void LogTrace(string messageTemplate, params object[] propertyValues) => Write(LogLevel.Trace, messageTemplate, null, propertyValues);
		public void LogTrace(string messageTemplate, Exception exception, params object[] propertyValues) => Write(LogLevel.Trace, messageTemplate, exception, propertyValues);

		public void LogDebug(string message) => Write(LogLevel.Debug, message, null, null);
		public void LogDebug(string message, Exception exception) => Write(LogLevel.Debug, message, exception, null);
		public void LogDebug(string messageTemplate, params object[] propertyValues) => Write(LogLevel.Debug, messageTemplate, null, propertyValues);
		public void LogDebug(string messageTemplate, Exception exception, params object[] propertyValues) => Write(LogLevel.Debug, messageTemplate, exception, propertyValues);

		public void LogInformation(string message) => Write(LogLevel.Information, message, null, null);
		public void LogInformation(string message, Exception exception) => Write(LogLevel.Information, message, exception, null);
		public void LogInformation(string messageTemplate, params object[] propertyValues) => Write(LogLevel.Information, messageTemplate, null, propertyValues);
		public void LogInformation(string messageTemplate, Exception exception, params object[] propertyValues) => Write(LogLevel.Information, messageTemplate, exception, propertyValues);

		public void LogWarning(string message) => Write(LogLevel.Warning, message, null, null);
		public void LogWarning(string message, Exception exception) => Write(LogLevel.Warning, message, exception, null);
		public void LogWarning(string messageTemplate, params object[] propertyValues) => Write(LogLevel.Warning, messageTemplate, null, propertyValues);
		public void LogWarning(string messageTemplate, Exception exception, params object[] propertyValues) => Write(LogLevel.Warning, messageTemplate, exception, propertyValues);

		public void LogError(string message) => Log(LogLevel.Error, message, null, (object[])null);
		public void LogError(string message, Exception exception) => Log(LogLevel.Error, message, exception, (object[])null);
		public void LogError(string messageTemplate, params object[] propertyValues) => Log(LogLevel.Error, messageTemplate, null, propertyValues);
		public void LogError(string messageTemplate, Exception exception, params object[] propertyValues) => Log(LogLevel.Error, messageTemplate, exception, propertyValues);

		public void LogCritical(string message) => Log(LogLevel.Critical, message, null, (object[])null);
		public void LogCritical(string message, Exception exception) => Log(LogLevel.Critical, message, exception, (object[])null);
		public void LogCritical(string messageTemplate, params object[] propertyValues) => Log(LogLevel.Critical, messageTemplate, null, propertyValues);
		public void LogCritical(string messageTemplate, Exception exception, params object[] propertyValues) => Log(LogLevel.Critical, messageTemplate, exception, propertyValues);

		public SentryId Log(LogLevel level, string messageTemplate, Exception exception, params object[] propertyValues)
		{
			string text = Write(level, messageTemplate, exception, propertyValues);
			return Report(level, text, exception, null);
		}

		public SentryId Log(LogLevel level, string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			string text = Write(level, message, exception, null);
			return Report(level, text, exception, appendAttachments);
		}

		public void LogEventInformation(IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null, Dictionary<int, string> extendedProperties = null)
		{
			if (userEvent == null)
			{
				throw new ArgumentNullException(nameof(userEvent));
			}
			var text = new StringBuilder();
			text.Append("User event ").Append(userEvent.EventCategory).Append('/').Append(userEvent.EventName).Append('/').Append(userEvent.EventAction);
			if (userEvent.EventLabel != null)
			{
				text.Append(" label '").Append(userEvent.EventLabel).Append('\'');
			}
			if (userEvent.EventValue.HasValue)
			{
				text.Append(" value ").Append(userEvent.EventValue.Value);
			}
			if (screenName != null)
			{
				text.Append(" screen '").Append(screenName).Append('\'');
			}
			AppendDimensions(text, " dimensions", eventCustomDimensions);
			AppendDimensions(text, " extended", extendedProperties);
			Write(LogLevel.Information, text.ToString(), null, null, false);
		}

		public void LogScreenViewInformation(string screenName)
		{
			Write(LogLevel.Information, "Screen view '" + screenName + "'", null, null, false);
		}

		public IDisposable LogModalDialogScreenViewInformation(string screenName)
		{
			Write(LogLevel.Information, "Modal dialog screen view '" + screenName + "' opened", null, null, false);
			return new Scope(() => Write(LogLevel.Information, "Modal dialog screen view '" + screenName + "' closed", null, null, false));
		}

		public IDisposable PushProperty(string name, object value)
		{
			return Push(name, value);
		}

		public IDisposable PushOperation(string operationName)
		{
			return Push(OperationKey, operationName);
		}

		public IPerformanceTransaction StartPerformanceTransaction(string name)
		{
			return new PerformanceTransaction(this, name);
		}

		public void WithPerformanceTransaction(string name, Action<IPerformanceTransaction> action)
		{
			using (var transaction = new PerformanceTransaction(this, name))
			{
				try
				{
					action(transaction);
				}
				catch
				{
					transaction.Cancel();
					throw;
				}
			}
		}

		public Task WithPerformanceTransaction(string name, Func<IPerformanceTransaction, Task> action)
		{
			return WithPerformanceTransactionAsync(name, action);
		}

		public async Task WithPerformanceTransactionAsync(string name, Func<IPerformanceTransaction, Task> action)
		{
			await WithPerformanceTransactionAsync<bool>(name, async t =>
			{
				await action(t).ConfigureAwait(false);
				return true;
			}).ConfigureAwait(false);
		}

		public async Task<T> WithPerformanceTransactionAsync<T>(string name, Func<IPerformanceTransaction, Task<T>> action)
		{
			using (var transaction = new PerformanceTransaction(this, name))
			{
				try
				{
					return await action(transaction).ConfigureAwait(false);
				}
				catch
				{
					transaction.Cancel();
					throw;
				}
			}
		}

		internal string Write(LogLevel level, string messageTemplate, Exception exception, object[] propertyValues, bool withPushed = true)
		{
			string text = LogWriter.Render(messageTemplate, propertyValues);
			KeyValuePair<string, object>[] properties = pushed.Value;
			if (withPushed && properties != null && properties.Length > 0)
			{
				text += " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
			}
			text += Enrichment();
			LogWriter.Write(level, writtenName, text, exception);
			if (level >= LogLevel.Information && level < LogLevel.Error)
			{
				IdeaDiagnostics.AddBreadcrumb(level, writtenName, text);
			}
			return text;
		}

		private SentryId Report(LogLevel level, string text, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			if (level < LogLevel.Error || (options & LoggerCreationOptions.SuppressSentryErrorReporting) != 0)
			{
				return SentryId.Empty;
			}
			return IdeaDiagnostics.ReportToSentry(level, text, exception, appendAttachments);
		}

		private static void AppendDimensions(StringBuilder text, string title, Dictionary<int, string> dimensions)
		{
			if (dimensions != null && dimensions.Count > 0)
			{
				text.Append(title).Append(" [").Append(string.Join(", ", dimensions.Select(d => d.Key + "=" + d.Value))).Append(']');
			}
		}

		private static IDisposable Push(string name, object value)
		{
			KeyValuePair<string, object>[] before = pushed.Value;
			var after = new List<KeyValuePair<string, object>>(before ?? new KeyValuePair<string, object>[0]);
			after.Add(new KeyValuePair<string, object>(name, value));
			pushed.Value = after.ToArray();
			return new Scope(() => pushed.Value = before);
		}

		private sealed class Scope : IDisposable
		{
			private Action onDispose;

			public Scope(Action onDispose)
			{
				this.onDispose = onDispose;
			}

			public void Dispose()
			{
				Interlocked.Exchange(ref onDispose, null)?.Invoke();
			}
		}

		/// <summary>Measures the time from its start to Complete, Cancel or Dispose and logs it.</summary>
		private sealed class PerformanceTransaction : IPerformanceTransaction
		{
			private readonly IdeaLogger logger;
			private readonly Stopwatch stopwatch = Stopwatch.StartNew();
			private int finished;

			public PerformanceTransaction(IdeaLogger logger, string name)
			{
				this.logger = logger;
				this.Name = name;
				logger.Write(LogLevel.Trace, "Performance transaction {Name} started", null, new object[] { name });
			}

			public string Name { get; }

			public void Complete()
			{
				Finish("completed");
			}

			public void Cancel()
			{
				Finish("cancelled");
			}

			public void Dispose()
			{
				Finish("completed");
			}

			private void Finish(string how)
			{
				if (Interlocked.Exchange(ref finished, 1) == 0)
				{
					stopwatch.Stop();
					logger.Write(LogLevel.Debug, "Performance transaction {Name} " + how + " in {Elapsed} ms", null, new object[] { Name, stopwatch.ElapsedMilliseconds });
				}
			}
		}
	}
}
