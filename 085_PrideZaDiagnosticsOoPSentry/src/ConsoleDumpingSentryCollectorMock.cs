/*
 * Stands in for the Sentry collector by writing each call to the console instead of sending
 * anything. Init prints the DSN and environment and keeps the tag callback, which both capture
 * methods then call to print event tags. Captures return SentryId.Empty. If Init has not run, the
 * tag list prints empty.
 */
using System;
using System.Collections.Generic;
using Sentry;
using PrideZa.Diagnostics.Internal;
using System.Linq;

namespace PrideZa.Diagnostics.OoPSentry
{
	
	internal class ConsoleDumpingSentryCollectorMock : IIdeaSentryCollector, IDisposable
	{
		/// <summary>
		/// Set by Init and called on each capture. Program passes null here, so captures then print
		/// an empty tag list.
		/// </summary>
		private Func<Dictionary<string, string>> getTagsBeforeSend;
		
		public void AddBreadcrumb(string message, string category, LogLevel level)
		{
			Console.WriteLine("AddBreadCrumb: message = \"" + message + "\", category = \"" + category + "\", level = " + level.ToString() + ".");
		}

		public SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			Console.WriteLine("CaptureException: message = \"" + exception.Message + "\", type = \"" + exception.GetType()?.ToString() + "\", level = " + level.ToString() + ".");

			Dictionary<string, string> eventTags;
			if (getTagsBeforeSend != null)
			{
				eventTags = getTagsBeforeSend();
			}
			else
			{
				eventTags = new Dictionary<string, string>();
			}
			// Pairs print quoted and joined by semicolons: tags {a:1, b:2} give ["a" = "1";"b" =
			// "2"], and an empty dictionary gives [].
			Console.WriteLine("Event tags: [" + string.Join(";", eventTags.Select(x => "\"" + x.Key + "\" = \"" + x.Value + "\"").ToArray()) + "].");

			return SentryId.Empty;
		}

		public SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			Console.WriteLine("CaptureMessage: message = \"" + message + "\", level = " + level.ToString() + ".");

			Dictionary<string, string> eventTags;
			if (getTagsBeforeSend != null)
			{
				eventTags = getTagsBeforeSend();
			}
			else
			{
				eventTags = new Dictionary<string, string>();
			}
			Console.WriteLine("Event tags: [" + string.Join(";", eventTags.Select(x => "\"" + x.Key + "\" = \"" + x.Value + "\"").ToArray()) + "].");

			return SentryId.Empty;
		}

		public void SetScopeTags(string userId, Dictionary<string, string> scopeTags)
		{
			// A null user id prints as an empty quoted string. A null scopeTags dictionary makes
			// Select throw ArgumentNullException.
			Console.WriteLine("User id = \"" + (userId ?? "") + "\".");
			Console.WriteLine("Scope tags = [" + string.Join(";", scopeTags.Select(x => "\"" + x.Key + "\" = \"" + x.Value + "\"").ToArray()) + "].");
		}

		public void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings)
		{
			Console.WriteLine("Init: DSN = \"" + sentryDsn + "\".");
			Console.WriteLine("Init: Environment = \"" + environment + "\".");
			this.getTagsBeforeSend = getTagsBeforeSend;
		}

		protected virtual void Dispose(bool disposing)
		{ }

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
