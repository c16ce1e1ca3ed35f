namespace PrideZa.AppErrorHandler
{
    using PrideZa.Diagnostics;
    using Sentry;
    using System;
    using System.Windows.Controls;

    /// <summary>Arguments for the exception handling.</summary>
    public class ErrorHandlingParameters
    {
        /// <summary>Gets or sets the action appending attachments to the log.</summary>
        public Action<IIdeaAttachmentAppender> AppendLogAttachments { get; set; }

        /// <summary>Gets or sets the the title of the message box showing the exception.</summary>
        public string DialogTitle { get; set; }

        /// <summary>Gets or sets the user content of the dialog.</summary>
        public string DialogMessage { get; set; }

        /// <summary>Gets or sets the Sentry identifier of the reported event.</summary>
        public SentryId? SentryId { get; set; }

        /// <summary>Gets or sets a custom exception display function.</summary>
        public Action<string, string> ShowCustomDialog { get; set; }

        /// <summary>Gets or sets the owner of the dialog.</summary>
        public ContentControl Owner { get; set; }

        /// <summary>Gets or sets a value indicating whether to show the dialog under an invisible window.</summary>
        public bool ShowDialogUnderInvisibleWindow { get; set; }

        /// <summary>Gets or sets a value indicating exception severity to log.</summary>
        public LogLevel? LoggingSeverity { get; set; }
    }
}
