using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Common.HttpCorrelationId
{
    /// <summary>
    /// A delegating handler that automatically enriches all HTTP requests with correlation id.
    /// </summary>
    public class CorrelationIdDelegatingHandler : DelegatingHandler
    {
        /// <inheritdoc />
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Every pass through this handler sets a new id, so each retry gets its own id.
            request.EnrichWithUniqueCorrelationId();
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
