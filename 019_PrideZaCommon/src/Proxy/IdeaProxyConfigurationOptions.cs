/*
 * Holds the proxy settings that IdeaProxyConfigurationStorage loads from and saves to a stored
 * credential: whether to use a proxy, the host URL, port, user name and password. Each setter
 * assigns and logs only when the value actually changes and SetLoggingActive is true. The
 * constructor turns logging off, so values set through an object initializer are not logged unless
 * a caller turns logging on first. In this class's log entries the password appears only masked.
 */
using PrideZa.Diagnostics;
using Newtonsoft.Json;
using System;

namespace PrideZa.Common.Proxy
{
    /// <summary>
    /// Implementation of interface <see cref="IIdeaProxyConfigurationOptions"/>.
    /// </summary>
    public class IdeaProxyConfigurationOptions : IIdeaProxyConfigurationOptions
    {
        private const string targetCredentialProxy = "PrideZa/v1/ProxyConfiguration";

        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("license.cfg.proxyConfiguration");

        private bool useProxy = false;

        private string? proxyUrl = null;

        private int proxyPort;

        private string? proxyUsername = null;

        private string? proxyPassword = null;

        /// <summary>
        /// Constructor of IdeaProxyConfigurationOptions
        /// </summary>
        public IdeaProxyConfigurationOptions()
        {
            SetLoggingActive = false;
        }

        /// <summary>
        /// Indicator of if logging is active or no. 
        /// </summary>
        /// <remarks>
        /// This is used to suppress logging in constructor::<see cref="IdeaProxyConfigurationStorage"/>
        /// </remarks>
        public bool SetLoggingActive { get; set; }

        /// <inheritdoc/>
        [JsonProperty("UseProxy")]
        public bool UseProxy
        {
            get => useProxy;
            set
            {
                // Comparing before assigning means that setting the same value again writes no log
                // entry.
                if (useProxy != value)
                {
                    useProxy = value;

                    if (SetLoggingActive)
                    {
                        ideaLogger.LogDebug($"user name set to {value}.");
                    }
                }
            }
        }

        /// <inheritdoc/>
        [JsonProperty("ProxyUrl")]
        public string? ProxyUrl
        {
            get => proxyUrl;
            set
            {
                // Strings compare by value here, so an equal string is treated as no change, while
                // switching between null and an empty string counts as a change.
                if (proxyUrl != value)
                {
                    proxyUrl = value;

                    if (SetLoggingActive)
                    {
                        ideaLogger.LogDebug($"proxy url set to '{value}'.");
                    }
                }
            }
        }

        /// <inheritdoc/>
        [JsonProperty("ProxyPort")]
        public int ProxyPort
        {
            get => proxyPort;
            set
            {
                // No range check is made here. The port is checked together with the URL only when
                // the storage saves settings with UseProxy true.
                if (proxyPort != value)
                {
                    proxyPort = value;

                    if (SetLoggingActive)
                    {
                        ideaLogger.LogDebug($"proxy port set to {value}.");
                    }
                }
            }
        }

        /// <inheritdoc/>
        [JsonProperty("ProxyUsername")]
        public string? ProxyUsername
        {
            get => proxyUsername;
            set
            {
                if (proxyUsername != value)
                {
                    proxyUsername = value;

                    if (SetLoggingActive)
                    {
                        ideaLogger.LogDebug($"proxy user name set to '{value}'.");
                    }
                }
            }
        }

        /// <inheritdoc/>
        [JsonProperty("ProxyPassword")]
        public string? ProxyPassword
        {
            get => proxyPassword;
            set
            {
                if (proxyPassword != value)
                {
                    proxyPassword = value;

                    if (SetLoggingActive)
                    {
                        // Only the masked form goes to the log: setting "secret" logs '***', while
                        // null or empty logs an empty pair of quotes.
                        ideaLogger.LogDebug($"proxy password set to '{GetPasswordForLogging(value)}'.");
                    }
                }
            }
        }

        /// <summary>
        /// Hides the value of a password when logging.
        /// </summary>
        /// <param name="password">The password that should be processed.</param>
        /// <returns>The hidden<see cref="String"/> of the password. Or empty<see cref="String"/> if the password is null or empty.</returns>
        private string GetPasswordForLogging(string? password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return "";
            }

            // The mask is always three asterisks, so the log reveals neither the password nor its
            // length.
            return "***";
        }
    }
}
