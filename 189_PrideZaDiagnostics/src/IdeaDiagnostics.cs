using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using PrideZa.Diagnostics.Internal;
using PrideZa.Diagnostics.TraceLog;
using Sentry;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Entry point of the diagnostics: a program calls Init once at its start (and disposes the
	/// result at its end); every class takes its logger from GetLogger.
	/// </summary>
	public static class IdeaDiagnostics
	{
		private static readonly ConcurrentDictionary<string, IIdeaLogger> loggers = new ConcurrentDictionary<string, IIdeaLogger>(StringComparer.Ordinal);
		private static readonly object sync = new object();
		private static Session current;

		/// <summary>Name of the application given to Init; empty before it.</summary>
		public static string ApplicationName { get; private set; } = string.Empty;

		/// <summary>Technical name of the application given to Init.</summary>
		public static string ApplicationTechnicalName { get; private set; } = string.Empty;

		/// <summary>Full path of the log file the lines go to.</summary>
		public static string LogFilePath
		{
			get { return LogWriter.LogFilePath; }
		}

		/// <summary>
		/// Returns the logger of the given name; loggers of one name are shared unless
		/// <see cref="LoggerCreationOptions.CreateAlways"/> is asked.
		/// </summary>
		public static IIdeaLogger GetLogger(string name, LoggerCreationOptions loggerCreationOptions = default)
		{
			if ((loggerCreationOptions & LoggerCreationOptions.CreateAlways) != 0)
			{
				return new IdeaLogger(name, loggerCreationOptions);
			}
			return loggers.GetOrAdd(name ?? string.Empty, n => new IdeaLogger(n, loggerCreationOptions));
		}

		/// <summary>
		/// Returns the logger of a class, named by its full name in lower case (as callers name
		/// theirs by hand, e.g. "ideaaxisvmx7plugin.importers.loadcaseimporter").
		/// </summary>
		public static IIdeaLogger GetLogger<T>(LoggerCreationOptions loggerCreationOptions = default)
		{
			return GetLogger(typeof(T).FullName.ToLowerInvariant(), loggerCreationOptions);
		}

		/// <summary>
		/// Sets up the diagnostics of a program: the log file (in the folder of the settings, else
		/// in the per-user log folder), whether lines go to the console as well, and the Sentry
		/// project errors are reported to. Disposing the result flushes and closes it all.
		/// </summary>
		public static IDisposable Init(
			string logFileName,
			bool logToConsole = false,
			string sentryDsn = null,
			bool showApplicationTechnicalNameInSentry = false,
			string applicationName = null,
			string applicationTechnicalName = null,
			bool enablePerformanceTransactions = false,
			IIdeaDiagnosticsSettings settings = null,
			HttpMessageHandler httpMessageHandler = null,
			IIdeaWindowsInformationGetter ideaWindowsInformationGetter = null,
			IIdeaCurrentUserInformationGetter ideaCurrentUserInformationGetter = null,
			IIdeaEnvironmentTypeProvider ideaEnvironmentTypeProvider = null)
		{
			lock (sync)
			{
				current?.Dispose();
				ApplicationName = applicationName ?? string.Empty;
				ApplicationTechnicalName = applicationTechnicalName ?? string.Empty;
				LogWriter.Configure(settings?.LogFolder, logFileName, false, logToConsole, settings?.MinimumLogLevel ?? LogLevel.Trace);
				IIdeaLogger logger = GetLogger("diagnostics");
				logger.LogDebug("Diagnostics of {Application} started, log file {LogFile}", ApplicationName, LogWriter.LogFilePath);
				IIdeaSentryCollector collector = null;
				if (string.IsNullOrEmpty(sentryDsn))
				{
					logger.LogDebug("No Sentry DSN given, errors are not reported");
				}
				else if (TrackingDisabled)
				{
					logger.LogDebug("Tracking is disabled ({Variable}), errors are not reported", DisableTrackingVariable);
				}
				else if (!IsValidDsn(sentryDsn))
				{
					logger.LogWarning("The Sentry DSN '{Dsn}' is not valid, errors are not reported", sentryDsn);
				}
				else
				{
					collector = new InProcessSentryCollector(ideaWindowsInformationGetter ?? new IdeaWindowsInformationGetter(), null, httpMessageHandler);
					bool production = ideaEnvironmentTypeProvider == null || ideaEnvironmentTypeProvider.RunningInProductionEnvironment();
					string technicalName = ApplicationTechnicalName;
					collector.Init(sentryDsn, () => GetEventTags(showApplicationTechnicalNameInSentry, technicalName), production ? "production" : "development", settings);
				}
				current = new Session(collector);
				return current;
			}
		}

		/// <summary>
		/// Init with the settings of the kind <typeparamref name="T"/> (a plugin host's): the log
		/// file and the application are named after it.
		/// </summary>
		public static IDisposable Init<T>()
			where T : IIdeaDiagnosticsSettings, new()
		{
			string name = typeof(T).Name;
			return Init(name + ".log", applicationName: name, applicationTechnicalName: name, settings: new T());
		}

		/// <summary>Environment variable that, set to 1, keeps the diagnostics from sending anything.</summary>
		internal const string DisableTrackingVariable = "DisableIdeaTracking";

		private static bool TrackingDisabled
		{
			get { return Environment.GetEnvironmentVariable(DisableTrackingVariable) == "1"; }
		}

		/// <summary>A DSN is a URL with the project's public key as user and its id as last path part.</summary>
		private static bool IsValidDsn(string dsn)
		{
			return Uri.TryCreate(dsn, UriKind.Absolute, out Uri uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				&& !string.IsNullOrEmpty(uri.UserInfo)
				&& uri.AbsolutePath.Trim('/').Length > 0;
		}

		private static Dictionary<string, string> GetEventTags(bool withTechnicalName, string technicalName)
		{
			var tags = new Dictionary<string, string> { { "application", ApplicationName } };
			if (withTechnicalName && !string.IsNullOrEmpty(technicalName))
			{
				tags["application.technical"] = technicalName;
			}
			return tags;
		}

		/// <summary>Adds a log line to the breadcrumbs of the next Sentry event.</summary>
		internal static void AddBreadcrumb(LogLevel level, string category, string text)
		{
			current?.Collector?.AddBreadcrumb(text, category, level);
		}

		/// <summary>Reports an error line to Sentry when Init set up a collector.</summary>
		internal static SentryId ReportToSentry(LogLevel level, string text, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			Session session = current;
			if (session == null)
			{
				return SentryId.Empty;
			}
			return session.Report(level, text, exception, appendAttachments);
		}

		private sealed class Session : IDisposable
		{
			private bool disposed;

			public Session(IIdeaSentryCollector collector)
			{
				Collector = collector;
			}

			public IIdeaSentryCollector Collector { get; }

			public SentryId Report(LogLevel level, string text, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments)
			{
				if (Collector == null)
				{
					return SentryId.Empty;
				}
				return exception != null
					? Collector.CaptureException(exception, level, appendAttachments)
					: Collector.CaptureMessage(text, level, appendAttachments);
			}

			public void Dispose()
			{
				lock (sync)
				{
					if (disposed)
					{
						return;
					}
					disposed = true;
					GetLogger("diagnostics").LogDebug("Diagnostics of {Application} closed", ApplicationName);
					if (current == this)
					{
						current = null;
					}
					Collector?.Dispose();
				}
			}
		}
	}
}
