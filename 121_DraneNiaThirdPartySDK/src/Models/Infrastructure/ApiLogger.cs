/*
 * Logger whose three handlers are public, settable delegates.
 */
using DraneNia.ThirdParty.SDK.Services.Infrastructure;

namespace DraneNia.ThirdParty.SDK.Models.Infrastructure
{
    /// <summary>
    /// Internal implementation of logger.
    /// </summary>
    /// <seealso cref="IApiLogger" />
    internal class ApiLogger : IApiLogger
    {
        /// <summary>
        /// Each handler starts as an empty delegate, so calling it before one is assigned does
        /// nothing.
        /// </summary>
        public LogEventHandler Debug { get; set; } = delegate { };

        public LogEventHandler Info { get; set; } = delegate { };

        public LogEventHandler Error { get; set; } = delegate { };
    }
}
