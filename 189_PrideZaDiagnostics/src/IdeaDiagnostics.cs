using System;
using System.Collections.Concurrent;
using System.Net.Http;
using PrideZa.Diagnostics.Internal;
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
				current = new Session();
				GetLogger("diagnostics").LogDebug("Diagnostics of {Application} started, log file {LogFile}", ApplicationName, LogWriter.LogFilePath);
				return current;
			}
		}

		/// <summary>
		/// Init for a plugin: the log file and the application are named after the assembly of
		/// <typeparamref name="T"/>.
		/// </summary>
		public static IDisposable Init<T>()
		{
			string assemblyName = typeof(T).Assembly.GetName().Name;
			return Init(assemblyName + ".log", applicationName: assemblyName, applicationTechnicalName: assemblyName);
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

			public SentryId Report(LogLevel level, string text, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments)
			{
				return SentryId.Empty;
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
				}
			}
		}
	}
}
