using PrideZa.Common.Exceptions;
using System;
using System.Net;

namespace PrideZa.Common.Proxy
{
    /// <summary>
    /// Validator of proxy addresses.
    /// </summary>
    public static class ProxyAddressValidator
    {
        /// <summary>
        /// <para>
        /// Validates proxy parameters (URL and port) of <see cref="WebProxy"/> and returns it if it is valid. If it is not valid, it throws an exception.
        /// </para>
        /// <para>
        /// This allows us to validate proxy parameters and manage exceptions immediately after they are entered,
        /// instead of waiting for an exception to be thrown when WebProxy requests an update in the future.
        /// </para>
        /// </summary>
        /// <param name="url">URL of the proxy.</param>
        /// <param name="port">Port of the proxy.</param>
        /// <returns>If it is valid, it returns the input configuration in WebProxy.</returns>
        /// <exception cref="InvalidProxyConfigurationException">Thrown when the provided URL or port is not in correct format.</exception>
        public static WebProxy IsProxyAddressInCorrectFormat(string? url, int port)
        {
            string address = $"{url}:{port}";
            try
            {
                // Only UriFormatException is translated. Other exceptions from WebProxy pass
                // through unchanged.
                return new WebProxy(address);
            }
            catch (UriFormatException)
            {
                throw new InvalidProxyConfigurationException($"Proxy IP address {address} is not in correct format");
            }
        }
    }
}
