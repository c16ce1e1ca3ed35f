/*
 * Adapts one string-writing delegate to IApiLogger. Debug, Info and Error each prefix the message
 * with their level name and pass the result to that delegate, ignoring the source, method and
 * line-number arguments.
 */
using System;
using System.Diagnostics;

namespace DraneNia.ThirdParty.SDK.Services.Infrastructure
{
    public class ApiLoggerAction : IApiLogger
    {
        private readonly Action<string> logger;

        public ApiLoggerAction(Action<string> loggerIn)
        {
            logger = loggerIn;
            // The three handlers are built once here and capture the logger field. For example,
            // Info("started") calls the delegate with "Info: started".
            Debug = new LogEventHandler((message, source, sourceMethod, sourceLineNumber) => { logger($"Debug: {message}"); });
            Info = new LogEventHandler((message, source, sourceMethod, sourceLineNumber) => { logger($"Info: {message}"); });
            Error = new LogEventHandler((message, source, sourceMethod, sourceLineNumber) => { logger($"Error: {message}"); });
        }

        public LogEventHandler Debug { get; }
        public LogEventHandler Info { get; }
        public LogEventHandler Error { get; }
    }
}
