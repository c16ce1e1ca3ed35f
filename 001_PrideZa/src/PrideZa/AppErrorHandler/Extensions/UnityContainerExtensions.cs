using System;
using System.Net.Http;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.AppErrorHandler.Services;
using PrideZa.SupportCenterConnector;
using Unity;

namespace PrideZa.AppErrorHandler.Extensions
{
    /// <summary>
    /// Registers the error handler and what it needs in a Unity container, as AddErrorHandleServices
    /// does in a service collection (a registration already made is kept).
    /// </summary>
    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterErrorHandlingInstances(this IUnityContainer container)
        {
            RegisterIfMissing<ISeveritySelector, SeveritySelector>(container);
            RegisterIfMissing<ISupportCenterUrlProvider, SupportCenterUrlProvider>(container);
            RegisterIfMissing<IErrorHandlerMessageBoxService, MessageBoxService>(container);
            RegisterIfMissing<IWindowsMessageBoxWrapper, WindowsMessageBoxWrapper>(container);
            RegisterIfMissing<IActionInvoker, GuiActionInvoker>(container);
            if (!container.IsRegistered<ICloudTroubleshootingApiService>())
            {
                container.RegisterFactory<ICloudTroubleshootingApiService>(_ =>
                    new CloudTroubleshootingApiService(new HttpClient { BaseAddress = new Uri(ServiceCollectionExtensions.TroubleshootingServiceUrl) }));
            }

            RegisterIfMissing<IErrorHandler, ErrorHandler>(container);
            return container;
        }

        private static void RegisterIfMissing<TFrom, TTo>(IUnityContainer container) where TTo : TFrom
        {
            if (!container.IsRegistered<TFrom>())
            {
                container.RegisterType<TFrom, TTo>();
            }
        }
    }
}
