/*
 * Adapts a single string-taking delegate to IApiLogger: each of the three handlers prefixes the
 * message with its level and drops the source, method and line arguments.
 */
using System;

namespace DraneNia.ThirdParty.SDK.Services.Infrastructure
{
    public class ApiLoggerAction : IApiLogger
    {
        private readonly Action<string> logger;

        public ApiLoggerAction(Action<string> loggerIn)
        {
            this.logger = loggerIn;

            // For example, Info("Started") reaches the delegate as "Info: Started".
            this.Debug = (message, source, sourceMethod, sourceLineNumber) => logger($"Debug: {message}");
            this.Info = (message, source, sourceMethod, sourceLineNumber) => logger($"Info: {message}");
            this.Error = (message, source, sourceMethod, sourceLineNumber) => logger($"Error: {message}");
        }

        public LogEventHandler Debug { get; }

        public LogEventHandler Info { get; }

        public LogEventHandler Error { get; }
    }
}
