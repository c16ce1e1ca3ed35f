/*
 * Registers the shared HTTP services with dependency injection: message handlers, proxy storage
 * and the version service's typed HttpClient. AddCommonServices wires that client so that each
 * request passes through Polly retries, the correlation-id enricher and the request logger, and
 * then reaches ProxyHttpClientHandler, which applies the stored proxy settings.
 * AddHttpClientWithBaseAddressByEnvironmentType sets the base address whenever a client is
 * created. It uses a user environment value if one is set, and otherwise the staging or production
 * URL depending on the environment type.
 */
using PrideZa.Common.HttpCorrelationId;
using PrideZa.Common.HttpLogger;
using PrideZa.Common.Proxy;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Internal;
using PrideZa.Common.Tools;
using PrideZa.WindowsTools;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Http;
using Polly;
using Polly.Contrib.WaitAndRetry;
using System;
using System.Net.Http;

namespace PrideZa.Common
{
    public static class ServiceCollectionExtensions
    {
        private readonly static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.servicecollection");

        /// <summary>
        /// Registers the services a desktop program resolves at its start: the diagnostics, the
        /// common HTTP pieces and the Windows helpers (as ErrorHandlerFactory composes them), and
        /// the user's environment values and the environment type.
        /// </summary>
        public static IServiceCollection AddCommonIdeaServices(this IServiceCollection serviceCollection)
        {
            serviceCollection
                .AddDiagnosticsServices()
                .AddCommonServices()
                .AddWindowsToolsServices();
            // TryAdd keeps any registration made earlier, so a host can supply its own user
            // information getter or environment type provider.
            serviceCollection.TryAddSingleton<IIdeaCurrentUserInformationGetter, IdeaCurrentUserInformationGetter>();
            serviceCollection.TryAddSingleton<IIdeaEnvironmentTypeProvider, IdeaEnvironmentTypeProvider>();
            return serviceCollection;
        }

        public static IServiceCollection AddCommonServices(this IServiceCollection serviceCollection)
        {
            // The handlers are transient because the HttpClient factory needs a new handler
            // instance for each handler chain it builds.
            serviceCollection.AddTransient<CorrelationIdDelegatingHandler>();
            serviceCollection.AddTransient<HttpRequestLogger>();
            serviceCollection.TryAddTransient<IWindowsCredentialManager, WindowsCredentialManager>();
            serviceCollection.AddTransient<IIdeaProxyConfigurationStorage, IdeaProxyConfigurationStorage>();
            serviceCollection.AddTransient<ProxyHttpClientHandler>();
            // Because the switcher is transient, each ProxyHttpClientHandler gets its own
            // switcher, and switching the proxy in one chain does not affect other chains.
            serviceCollection.AddTransient<WebProxyTargetSwitcher>();
            serviceCollection.AddTransient<IProductVersionGetter, ProductVersionGetter>();

            // Transient HTTP failures (network exceptions and 5xx or 408 responses) are retried up
            // to 3 times with jittered delays based on one second. The retry handler is added
            // first, so it wraps the enricher and the logger, and every attempt passes through
            // them again.
            serviceCollection
                .AddHttpClientWithBaseAddressByEnvironmentType<IVersionIndicatorService, VersionIndicatorService>(
                    ideaCurrentUserInformationGetter => ideaCurrentUserInformationGetter.GetVersionUrlEnvironmentValue(),
                    "https://staging.version-service.example",
                    "https://version-service.example",
                    (provider, client) => ideaLogger.LogDebug($"Base address for Version service is '{client.BaseAddress}'.")
                )
                .AddTransientHttpErrorPolicy(p => p.WaitAndRetryAsync(Backoff.DecorrelatedJitterBackoffV2(TimeSpan.FromSeconds(1), retryCount: 3)))
                .AddCorrelationIdEnricher()
                .AddRequestLogger("common.version.httprequest")
                .ConfigurePrimaryHttpMessageHandlerWithProxy();

            return serviceCollection;
        }

        public static IHttpClientBuilder AddRequestLogger(this IHttpClientBuilder httpClientBuilder)
        {
            // Uses HttpRequestLogger's default name and options. The handler is built by the
            // lambda rather than resolved from the container, so its transient registration is not
            // used here.
            return httpClientBuilder.AddHttpMessageHandler(provider => new HttpRequestLogger());
        }

        public static IHttpClientBuilder AddRequestLogger(
            this IHttpClientBuilder httpClientBuilder,
            string loggerName,
            LoggerCreationOptions options = LoggerCreationOptions.LogHeaderAndFooter
        )
        {
            return httpClientBuilder.AddHttpMessageHandler(provider => new HttpRequestLogger(loggerName, options));
        }

        public static IHttpClientBuilder AddCorrelationIdEnricher(this IHttpClientBuilder httpClientBuilder)
        {
            // Unlike AddRequestLogger, this resolves the handler from the container, so
            // CorrelationIdDelegatingHandler must be registered; AddCommonServices does that.
            return httpClientBuilder.AddHttpMessageHandler<CorrelationIdDelegatingHandler>();
        }

        public static IHttpClientBuilder ConfigurePrimaryHttpMessageHandlerWithProxy(this IHttpClientBuilder builder)
        {
            // The factory resolves ProxyHttpClientHandler from the container, which also needs
            // WebProxyTargetSwitcher and IIdeaProxyConfigurationStorage to be registered.
            builder.ConfigurePrimaryHttpMessageHandler<ProxyHttpClientHandler>();
            return builder;
        }

        public static IHttpClientBuilder AddHttpClientWithBaseAddressByEnvironmentType<TClient, TImplementation>(
            this IServiceCollection services,
            Func<IIdeaCurrentUserInformationGetter, string> getEnvironmentVariableValue,
            string stagingBaseUrl,
            string productionBaseUrl,
            Action<IServiceProvider, HttpClient> configureClient
        ) where TClient : class
          where TImplementation : class, TClient
        {
            return services
                .AddHttpClient<TClient, TImplementation>((provider, client) =>
                {
                    var ideaCurrentUserInformationGetter = provider.GetRequiredService<IIdeaCurrentUserInformationGetter>();
                    var environmentVariableValue = getEnvironmentVariableValue.Invoke(ideaCurrentUserInformationGetter);
                    // A null or empty value means there is no override. For example, with nothing
                    // set and RunningInDevOrTestingEnvironment returning true, the staging URL is
                    // used.
                    if (string.IsNullOrEmpty(environmentVariableValue))
                    {
                        var runningInDevOrTestingEnvironment = provider.GetRequiredService<IIdeaEnvironmentTypeProvider>().RunningInDevOrTestingEnvironment();
                        environmentVariableValue = runningInDevOrTestingEnvironment ? stagingBaseUrl : productionBaseUrl;
                    }

                    // new Uri throws UriFormatException if the chosen value is not an absolute
                    // URI, and that failure surfaces when the client is created.
                    client.BaseAddress = new Uri(environmentVariableValue);
                    configureClient(provider, client);
                });
        }
    }
}
