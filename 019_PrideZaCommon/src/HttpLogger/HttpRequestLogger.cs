/*
 * Logs at debug level each HTTP request that passes through this handler in an HttpClient
 * pipeline. It writes one entry before the request is sent and one with the status code and
 * elapsed milliseconds when the response comes back. If the inner handlers throw, it writes one
 * entry with the exception type and message instead. The correlation id is read from the request
 * before sending and repeated in every entry, so all entries of one call can be matched.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Common.HttpCorrelationId;
using PrideZa.Diagnostics;

namespace PrideZa.Common.HttpLogger
{
    /// <summary>
    /// Implementations of <see cref="DelegatingHandler"/> for logging HTTP requests.
    /// </summary>

    public class HttpRequestLogger : DelegatingHandler
    {
        private readonly IIdeaLogger ideaLogger;

        /// <summary>
        /// Constructor of HttpRequestLogger.
        /// </summary>
        public HttpRequestLogger(string loggerName = "common.http.request", LoggerCreationOptions options = LoggerCreationOptions.LogHeaderAndFooter)
        {
            // The logger is created once per handler instance. The default name and options apply
            // when the handler is built without arguments, as the parameterless AddRequestLogger
            // overload does.
            ideaLogger = IdeaDiagnostics.GetLogger(loggerName, options);
        }

        /// <inheritdoc/>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The stopwatch starts before the first log call, so Elapsed covers that logging as
            // well as the time spent in the inner handlers.
            var sw = Stopwatch.StartNew();
            var correlationId = request.GetCorrelationId();
            try
            {
                ideaLogger.LogDebug("Sending HTTP request {RequestMethod} '{RequestUri}' with id '{CorrelationId}'.", request.Method, request.RequestUri, correlationId);
                var response = await base.SendAsync(request, cancellationToken);
                sw.Stop();

                ideaLogger.LogDebug(
                    "Received HTTP response {StatusCode} ({StatusMessage}) for HTTP request {RequestMethod} '{RequestUri}' with id '{CorrelationId}' after {Elapsed} ms.",
                    (int)response.StatusCode,
                    response.StatusCode,
                    request.Method,
                    request.RequestUri,
                    correlationId,
                    sw.ElapsedMilliseconds
                );
        
                return response;
            }
            catch (Exception e)
            {
                ideaLogger.LogDebug(
                    "Processing of the HTTP request {RequestMethod} '{RequestUri}' with id '{CorrelationId}' failed with error '{ExceptionMessage}' ({ExceptionClass}) after {Elapsed} ms.",
                    request.Method,
                    request.RequestUri,
                    correlationId,
                    e.Message,
                    e.GetType().Name,
                    sw.ElapsedMilliseconds
                );
                // A bare throw keeps the original stack trace, so this handler observes failures
                // but never swallows them.
                throw;
            }
        }
    }
}
