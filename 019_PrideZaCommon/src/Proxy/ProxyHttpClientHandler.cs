using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Common.Proxy
{
    /// <summary>
    /// Extended <see cref="HttpClientHandler"/> with an implementation of proxy servers.
    /// </summary>
    public class ProxyHttpClientHandler : HttpClientHandler
    {
        private WebProxyTargetSwitcher webProxyConfiguration;

        private IIdeaProxyConfigurationStorage ideaProxyConfigurationStorage;

        /// <param name="webProxyConfiguration">An instance of <see cref="WebProxyTargetSwitcher"/>.</param>
        /// <param name="ideaProxyConfigurationStorage">An instance of <see cref="IIdeaProxyConfigurationStorage"/>.</param>
        public ProxyHttpClientHandler(WebProxyTargetSwitcher webProxyConfiguration, IIdeaProxyConfigurationStorage ideaProxyConfigurationStorage)
        {
            this.ideaProxyConfigurationStorage = ideaProxyConfigurationStorage;
            this.webProxyConfiguration = webProxyConfiguration;
            ReconfigureProxy();
            // The switcher instance stays fixed, and only its inner proxy is swapped per request.
            Proxy = this.webProxyConfiguration;
        }

        /// <summary>
        /// This unconfigured proxy is used when proxy isn't used in the configuration<see cref="WebProxyTargetSwitcher" />. 
        /// </summary>
        private WebProxy unconfiguredProxy = new WebProxy();

        /// <summary>
        /// Before calling the endpoint, if proxy is configured, setup the <see cref="HttpClientHandler"/> with proxy according to the metadata 
        /// </summary>
        /// <param name="request"><see cref="HttpRequestMessage"/></param>
        /// <param name="cancellationToken"><see cref="CancellationToken"/></param>
        /// <returns><see cref="Task"/></returns>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
        {
            // Settings are reloaded from the credential store before every request, so changes
            // apply without rebuilding the client.
            ReconfigureProxy();

            // After disposal, sending is refused with an exception.
            if (!disposed)
            {
                return await base.SendAsync(request, cancellationToken);
            }

            throw new System.ObjectDisposedException(GetType().FullName);
        }

        /// <summary>
        /// Reconfigures of the proxy servers.
        /// </summary>
        private void ReconfigureProxy()
        {
            var config = ideaProxyConfigurationStorage.LoadConfigurationOptions();
            // Invalid stored settings throw from the validator and fail the request.
            if (config?.UseProxy == true)
            {
                WebProxy proxy = ProxyAddressValidator.IsProxyAddressInCorrectFormat(config.ProxyUrl, config.ProxyPort);
                proxy.Credentials = new NetworkCredential(
                    config.ProxyUsername,
                    config.ProxyPassword
                );
                webProxyConfiguration.SwitchProxy(proxy);
                webProxyConfiguration.isBypassed = false;
            }
            else
            {
                // Bypass is turned on before the swap, so a concurrent caller does not route
                // through the empty proxy.
                webProxyConfiguration.isBypassed = true;
                webProxyConfiguration.SwitchProxy(unconfiguredProxy);
            }
        }

        private bool disposed;

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                base.Dispose(disposing);
                disposed = true;
            }
        }
    }
}
