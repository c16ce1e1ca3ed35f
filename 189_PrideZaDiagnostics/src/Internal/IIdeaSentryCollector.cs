using System;
using System.Collections.Generic;
using Sentry;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Takes the breadcrumbs, messages and exceptions that go to Sentry.
	/// </summary>
	public interface IIdeaSentryCollector : IDisposable
	{
		/// <summary>
		/// Sets up the collector for the Sentry project of the DSN; the callback gives the tags
		/// added to each event when it is sent (it may be null).
		/// </summary>
		void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings);

		void SetScopeTags(string userId, Dictionary<string, string> scopeTags);

		void AddBreadcrumb(string message, string category, LogLevel level);

		SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments);

		SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments);
	}
}
