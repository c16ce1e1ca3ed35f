using System;
using System.Collections.Generic;
using System.Net.Http;
using PrideZa.Diagnostics.Logging.Sentry;
using Sentry;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Sends the breadcrumbs, messages and exceptions through the Sentry SDK, in this process, to
	/// the Sentry project of the DSN given to Init.
	/// </summary>
	public class InProcessSentryCollector : IIdeaSentryCollector
	{
		private readonly IIdeaWindowsInformationGetter windowsInformationGetter;
		private readonly ILicenseIdGetter licenseIdGetter;
		private readonly HttpMessageHandler httpMessageHandler;
		private Func<Dictionary<string, string>> getTagsBeforeSend;
		private IDisposable sentrySdk;

		public InProcessSentryCollector(IIdeaWindowsInformationGetter windowsInformationGetter, ILicenseIdGetter licenseIdGetter, HttpMessageHandler httpMessageHandler)
		{
			this.windowsInformationGetter = windowsInformationGetter;
			this.licenseIdGetter = licenseIdGetter;
			this.httpMessageHandler = httpMessageHandler;
		}

		public void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings)
		{
			this.getTagsBeforeSend = getTagsBeforeSend;
			sentrySdk = SentrySdk.Init(options =>
			{
				options.Dsn = sentryDsn;
				options.Environment = environment;
				options.AutoSessionTracking = false;
				options.IsGlobalModeEnabled = true;
				if (httpMessageHandler != null)
				{
					options.CreateHttpMessageHandler = () => httpMessageHandler;
				}
				options.SetBeforeSend(AddTags);
			});
			if (windowsInformationGetter != null)
			{
				SentrySdk.ConfigureScope(scope =>
				{
					scope.SetTag("machine", windowsInformationGetter.GetMachineName());
					scope.SetTag("os", windowsInformationGetter.GetOperatingSystem());
				});
			}
		}

		public void SetScopeTags(string userId, Dictionary<string, string> scopeTags)
		{
			SentrySdk.ConfigureScope(scope =>
			{
				scope.User = new SentryUser { Id = userId };
				foreach (KeyValuePair<string, string> tag in scopeTags)
				{
					scope.SetTag(tag.Key, tag.Value);
				}
			});
		}

		public void AddBreadcrumb(string message, string category, LogLevel level)
		{
			SentrySdk.AddBreadcrumb(message, category, level: ToBreadcrumbLevel(level));
		}

		public SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			return SentrySdk.CaptureMessage(message, scope => ConfigureEventScope(scope, appendAttachments), ToSentryLevel(level));
		}

		public SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			return SentrySdk.CaptureException(exception, scope =>
			{
				scope.Level = ToSentryLevel(level);
				ConfigureEventScope(scope, appendAttachments);
			});
		}

		public void Dispose()
		{
			if (sentrySdk != null)
			{
				SentrySdk.Flush(TimeSpan.FromSeconds(5));
				sentrySdk.Dispose();
				sentrySdk = null;
			}
		}

		private SentryEvent AddTags(SentryEvent sentryEvent, SentryHint hint)
		{
			if (getTagsBeforeSend != null)
			{
				foreach (KeyValuePair<string, string> tag in getTagsBeforeSend())
				{
					sentryEvent.SetTag(tag.Key, tag.Value);
				}
			}
			string licenseId = licenseIdGetter?.GetLicenseId();
			if (!string.IsNullOrEmpty(licenseId))
			{
				sentryEvent.SetTag("license", licenseId);
			}
			return sentryEvent;
		}

		private static void ConfigureEventScope(Scope scope, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			appendAttachments?.Invoke(new SentryAttachmentAppender(scope));
		}

		private static SentryLevel ToSentryLevel(LogLevel level)
		{
			switch (level)
			{
				case LogLevel.Trace:
				case LogLevel.Debug:
					return SentryLevel.Debug;
				case LogLevel.Information:
					return SentryLevel.Info;
				case LogLevel.Warning:
					return SentryLevel.Warning;
				case LogLevel.Error:
					return SentryLevel.Error;
				default:
					return SentryLevel.Fatal;
			}
		}

		private static BreadcrumbLevel ToBreadcrumbLevel(LogLevel level)
		{
			switch (level)
			{
				case LogLevel.Trace:
				case LogLevel.Debug:
					return BreadcrumbLevel.Debug;
				case LogLevel.Information:
					return BreadcrumbLevel.Info;
				case LogLevel.Warning:
					return BreadcrumbLevel.Warning;
				case LogLevel.Error:
					return BreadcrumbLevel.Error;
				default:
					return BreadcrumbLevel.Fatal;
			}
		}
	}
}
