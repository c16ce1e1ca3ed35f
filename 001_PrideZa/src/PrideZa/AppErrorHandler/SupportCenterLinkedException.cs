/*
 * Exception that carries Support Center tags and display hints for the error handler: whether to
 * offer the license button, which log severity to report with, and whether an error dialog is
 * shown.
 */
using PrideZa.Diagnostics;
using PrideZa.SupportCenterConnector;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PrideZa.AppErrorHandler
{
    public class SupportCenterLinkedException : Exception
    {
        public List<SupportCenterTag> SupportCentrumTags { get; set; }

        public bool ShowLicenseButton { get; set; }

        /// <summary>
        /// Defaults to Error severity and to showing the dialog unless whoever throws it sets
        /// otherwise.
        /// </summary>
        public LogLevel LoggingSeverity { get; set; } = LogLevel.Error;

        public bool ShowErrorDialog { get; set; } = true; // yes by default

        public SupportCenterLinkedException()
        {
        }

        public SupportCenterLinkedException(string message) : base(message)
        {
        }

        public SupportCenterLinkedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public SupportCenterLinkedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
