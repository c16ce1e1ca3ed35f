/*
 * Adapts an IEventService to the IApiLogger interface. Debug, Info and Error each return a
 * delegate that wraps the message and caller details into a LogEvent of that level and publishes
 * it to the event service given at construction. The bootstrapper uses this logger for its
 * communicator and integrator.
 */
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using System.Runtime.CompilerServices;

namespace DraneNia.ThirdParty.SDK.ADM.UnitTests.Utilities
{
    /// <summary>
    /// Simple logger class, just to construct a new instance of ThirdPartySdkAdmBootstrapper.
    /// </summary>
    internal sealed class ApiLoggerForIEventService : IApiLogger
    {
        #region Constructor

        /// <summary>
        /// The event service is stored as given, with no null check. All three log levels publish
        /// to it.
        /// </summary>
        public ApiLoggerForIEventService(IEventService eventService)
        {
            this.eventService = eventService;
        }

        #endregion Constructor

        #region IApiLogger properties

        /// <summary>
        /// A new delegate is created on every read of this property.
        /// </summary>
        public LogEventHandler Debug => new LogEventHandler(OnDebug);

        /// <summary>
        /// When this method is called directly with the caller-info arguments left out, the
        /// compiler fills them in. Otherwise the values passed in go straight into the published
        /// event.
        /// </summary>
        private void OnDebug(string message,
            [CallerMemberName] string source = null,
            [CallerFilePath] string sourceFile = null,
            [CallerLineNumber] int sourceLineNumber = -1)
        {
            eventService.Publish(LogEvent.Debug(message, source, sourceFile, sourceLineNumber));
        }

        public LogEventHandler Info => new LogEventHandler(OnInfo);

        private void OnInfo(string message,
            [CallerMemberName] string source = null,
            [CallerFilePath] string sourceFile = null,
            [CallerLineNumber] int sourceLineNumber = -1)
        {
            eventService.Publish(LogEvent.Info(message, source, sourceFile, sourceLineNumber));
        }

        public LogEventHandler Error => new LogEventHandler(OnError);

        private void OnError(string message,
            [CallerMemberName] string source = null,
            [CallerFilePath] string sourceFile = null,
            [CallerLineNumber] int sourceLineNumber = -1)
        {
            eventService.Publish(LogEvent.Error(message, source, sourceFile, sourceLineNumber));
        }

        #endregion IApiLogger properties

        #region Private fields

        private readonly IEventService eventService;

        #endregion Private fields
    }
}
