using System;
using System.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.AppErrorHandler.Services;
using PrideZa.SupportCenterConnector;

namespace PrideZa.AppErrorHandler.Extensions
{
    /// <summary>
    /// Registers the error handler and what it needs.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Name of the application setting that holds the troubleshooting service's address.
        /// </summary>
        public const string TroubleshootingServiceUrlSetting = "TroubleshootingServiceUrl";

        /// <summary>
        /// Address of the troubleshooting service when the application's settings give none.
        /// </summary>
        public const string DefaultTroubleshootingServiceUrl = "http://127.0.0.1:5780/";

        private static string troubleshootingServiceUrl;

        /// <summary>
        /// Address of the troubleshooting service: the one a program set here, else the application
        /// setting <see cref="TroubleshootingServiceUrlSetting"/>, else <see cref="DefaultTroubleshootingServiceUrl"/>.
        /// It is read when the client is made.
        /// </summary>
        public static string TroubleshootingServiceUrl
        {
            get
            {
                string url = troubleshootingServiceUrl ?? ConfigurationManager.AppSettings[TroubleshootingServiceUrlSetting];
                return string.IsNullOrEmpty(url) ? DefaultTroubleshootingServiceUrl : url;
            }
            set
            {
                troubleshootingServiceUrl = value;
            }
        }

        public static IServiceCollection AddErrorHandleServices(this IServiceCollection services)
        {
            services.TryAddTransient<ISeveritySelector, SeveritySelector>();
            services.TryAddTransient<ISupportCenterUrlProvider, SupportCenterUrlProvider>();
            services.TryAddTransient<IErrorHandlerMessageBoxService, MessageBoxService>();
            services.TryAddTransient<IWindowsMessageBoxWrapper, WindowsMessageBoxWrapper>();
            services.TryAddTransient<IActionInvoker, GuiActionInvoker>();
            services.AddHttpClient<ICloudTroubleshootingApiService, CloudTroubleshootingApiService>(client => client.BaseAddress = new Uri(TroubleshootingServiceUrl));
            services.TryAddTransient<IErrorHandler, ErrorHandler>();
            return services;
        }
    }
}
