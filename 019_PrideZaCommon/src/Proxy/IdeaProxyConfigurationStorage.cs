/*
 * Persists proxy settings as a JSON document kept in the password field of one credential entry,
 * saved under a fixed target name and user name through IWindowsCredentialManager.
 * LoadConfigurationOptions turns a missing entry or any failure into options with UseProxy false,
 * so it always returns an object. SaveProxyConfiguration is a read-modify-write: it loads the
 * current options, lets the caller's action change them, then validates and saves them. When proxy
 * use is off, the entry is saved with null credentials.
 */
using System;
using System.Text.Json;
using PrideZa.Common.Tools;
using PrideZa.Diagnostics;

namespace PrideZa.Common.Proxy
{
    /// <summary>
    /// Implementation of <see cref="IIdeaProxyConfigurationStorage"/>.
    /// </summary>
    public class IdeaProxyConfigurationStorage : IIdeaProxyConfigurationStorage
    {
        private const string targetCredentialProxy = "PrideZa/v1/ProxyConfiguration";

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("license.proxyconfigurationstorage");

        private const string credentialsUsername = "PrideZa";

        private IWindowsCredentialManager credentialManager;

        /// <summary>
        /// Constructor of IdeaProxyConfigurationStorage.
        /// </summary>
        /// <param name="credentialManager">An instance of the credential manager <see cref="IWindowsCredentialManager"/>.</param>
        public IdeaProxyConfigurationStorage(IWindowsCredentialManager credentialManager)
        {
            this.credentialManager = credentialManager;
        }

        /// <inheritdoc/>
        public IdeaProxyConfigurationOptions LoadConfigurationOptions()
        {
            try
            {
                var credential = credentialManager.LoadCredential(targetCredentialProxy);
                if (credential != null)
                {
                    var persistent = JsonSerializer.Deserialize<IdeaProxyConfigurationOptions>(credential.Password!);

                    // note: IIdeaProxyConfigurationOptions::SetLoggingActive is set to FALSE here to avoid logging of the loaded values
                    ideaLogger.LogDebug($"Loaded proxy settings: use proxy = {persistent!.UseProxy}, url = '{persistent.ProxyUrl}', port = {persistent.ProxyPort}, user name = '{persistent.ProxyUsername}'.");
                    // Copying into a new instance gives callers an object separate from the
                    // deserialized one, with all five settings carried over, including the
                    // password.
                    return new IdeaProxyConfigurationOptions
                    {
                        UseProxy = persistent.UseProxy,
                        ProxyUrl = persistent.ProxyUrl,
                        ProxyPort = persistent.ProxyPort,
                        ProxyUsername = persistent.ProxyUsername,
                        ProxyPassword = persistent.ProxyPassword
                    };
                }
            }
            catch (JsonException e)
            {
                // A malformed stored document is logged with the message from
                // GetNonAggregatedException and then treated as no configuration.
                ideaLogger.LogDebug(e.GetNonAggregatedException().Message);
            }
            catch (Exception e)
            {
                ideaLogger.LogDebug("Proxy settings loading failed", e);
            }
            // This point is reached when no credential exists or loading failed. Proxy use is then
            // off and the other settings keep their defaults.
            ideaLogger.LogDebug("Loaded proxy settings: use proxy = false.");
            return new IdeaProxyConfigurationOptions { UseProxy = false };
        }

        public void SaveProxyConfiguration(Action<IIdeaProxyConfigurationOptions> optionsAction)
        {
            var options = LoadConfigurationOptions();

            optionsAction(options);

            WindowsCredentialManagerUserCredentials? userCredentials = null;

            // URL, port and user data are validated and stored only when the proxy is enabled.
            // Otherwise userCredentials stays null and the saved entry carries no settings.
            if (options.UseProxy)
            {
                // Throws an exception if the proxy address is not in a valid format.
                ProxyAddressValidator.IsProxyAddressInCorrectFormat(options.ProxyUrl, options.ProxyPort);

                string jsonSerializedCredential =
                    JsonSerializer.Serialize<object>(
                        new
                        {
                            options.UseProxy,
                            options.ProxyPort,
                            options.ProxyUrl,
                            options.ProxyUsername,
                            options.ProxyPassword
                        }
                    );

                // A serialized length of 450 characters or more is refused before anything is
                // written, so the existing entry stays as it was. For example, a 449-character
                // document is still saved.
                if(jsonSerializedCredential.Length >= 450)
                {
                    throw new Exception("Proxy settings have passed the maximum length (450)!");
                }

                userCredentials = new()
                {
                    Username = credentialsUsername,
                    Password = jsonSerializedCredential
                };
            }

            credentialManager.SaveCredential(targetCredentialProxy, "Proxy values", userCredentials);
        }
    }
}
