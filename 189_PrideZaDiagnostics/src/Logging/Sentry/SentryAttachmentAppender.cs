using System.IO;
using System.Text;
using Sentry;

namespace PrideZa.Diagnostics.Logging.Sentry
{
	/// <summary>
	/// Adds the attachments a caller names to the scope of one Sentry event.
	/// </summary>
	internal class SentryAttachmentAppender : IIdeaAttachmentAppender
	{
		private readonly Scope scope;

		public SentryAttachmentAppender(Scope scope)
		{
			this.scope = scope;
		}

		public void AddAttachment(string filePath)
		{
			if (File.Exists(filePath))
			{
				scope.AddAttachment(filePath);
			}
		}

		public void AddAttachment(string fileName, string content)
		{
			scope.AddAttachment(Encoding.UTF8.GetBytes(content ?? string.Empty), fileName);
		}
	}
}
