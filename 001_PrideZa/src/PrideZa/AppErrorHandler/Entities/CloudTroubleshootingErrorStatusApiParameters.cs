using System;
using PrideZa.Diagnostics;
using Sentry;

namespace PrideZa.AppErrorHandler.Entities
{
    /// <summary>
    /// What the troubleshooting service is asked about: the failure reported under a Sentry id by
    /// an application of a version.
    /// </summary>
    public class CloudTroubleshootingErrorStatusApiParameters
    {
        public IIdeaLogger AppLogger { get; set; }

        public Exception Exception { get; set; }

        public string AppVersion { get; set; }

        public SentryId SentryId { get; set; }
    }
}
