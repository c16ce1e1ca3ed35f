using Microsoft.Extensions.DependencyInjection;
using System;
using PrideZa.AppErrorHandler.Extensions;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Common;
using PrideZa.WindowsTools;

namespace PrideZa.AppErrorHandler.Services
{
    /// <summary>
    /// Entry API point for consumer applications.
    /// </summary>
    public static class ErrorHandlerFactory
    {
        /// <summary>
        /// Service provider.
        /// </summary>
        private static IServiceProvider serviceProvider;

        /// <summary>
        /// Initializes static members of the <see cref="ErrorHandlerFactory" /> class.
        /// </summary>
        static ErrorHandlerFactory()
        {
            // The container is built once per process, on first use of the factory. Every caller
            // shares this provider and its registrations.
            ServiceCollection services = new ServiceCollection();

            // The order of registration calls matters only if later registrations override earlier
            // ones for the same service type.
            services
                .AddDiagnosticsServices()
                .AddCommonServices()
                .AddWindowsToolsServices()
                .AddErrorHandleServices();

            serviceProvider = services.BuildServiceProvider();
        }

        /// <summary>
        /// Resolves service provider with this factory.
        /// </summary>
        /// <returns>Service provider containing error handler services.</returns>
        public static IServiceProvider GetServiceProvider()
        {
            return serviceProvider;
        }

        /// <summary>
        /// Resolves an instance of <see cref="IErrorHandler"/> using this factory's service provider.
        /// </summary>
        /// <returns>Error handler instance.</returns>
        public static IErrorHandler GetErrorHandlerInstance()
        {
            // This throws if the error handler services did not register IErrorHandler.
            return serviceProvider.GetRequiredService<IErrorHandler>();
        }
    }
}
