/*
 * Entry point that builds the dependency-injection container, publishes it and runs the WPF app.
 * Main creates a Program, which is disposed after the run. RunTheProgram registers the services
 * and builds the provider. It then sets the provider as Ioc.Default, so views created with new can
 * resolve services, initializes the base-class dependencies and passes the app and window
 * factories to RunAppAsync. A finally block disposes the provider asynchronously whether the run
 * returns or throws.
 */
using System;
using System.Globalization;
using System.IO.Abstractions;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using SyneLin.WsBasicTypes.Data;
using PrideZa.ApplicationBase;
using PrideZa.DetailSharedSettings.UI;
using PrideZa.DetailSharedSettings.UI.Extensions;
using PrideZa.ConnectionSharedSettings.UI;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Services;
using PrideZa.Launcher.ViewModels;
using PrideZa.License;
using PrideZa.License.Tools;
using PrideZa.SharedSettings.UI.Services;
using System.Windows;
using PrideZa.AppErrorHandler.Extensions;
using PrideZa.Diagnostics.Internal;
using PrideZa.Common;
using PrideZa.Launcher.Extensions;
using PrideZa.SharedSettings.UI.Extensions;
using SyneLin.Common;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using CommunityToolkit.Mvvm.DependencyInjection;
using PrideZa.SharedSettings.UI.ViewModels;

namespace PrideZa.Launcher;

public class Program : AsyncWpfAppStartupBase
{
    /// <summary>
    /// Gets instance of logger for this class. Name of the logger is set to "program".
    /// </summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("program", LoggerCreationOptions.InitializeForPerformanceTransactions);

    [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "This is global error handler of the launcher. We must log all unhandled exceptions and terminate the program.")]
    public static async Task<int> Main(string[] args)
    {
        using (var program = new Program())
        {
            // The using block disposes the program only after the awaited run has finished.
            return await program.RunTheProgram(args);
        }
    }

    private async Task<int> RunTheProgram(string[] args)
    {
        var serviceCollection = new ServiceCollection();

        ConfigureServices(serviceCollection);

        var serviceProvider = serviceCollection.BuildServiceProvider();
        try
        {
            // This must happen before the app is created, because MainWindow's constructor and its
            // Loaded handler resolve services through Ioc.Default.
            Ioc.Default.ConfigureServices(serviceProvider);

            this.InitializeDependencies(serviceProvider);
              
            var appFactory = new LauncherAppFactory(serviceProvider);
            var windowFactory = new LauncherWindowFactory(serviceProvider);
            return await this.RunAppAsync(appFactory, windowFactory, args, true);
        }
        finally
        {
            if (serviceProvider != null)
            {
                // Asynchronous disposal also releases container-created services that implement
                // only IAsyncDisposable.
                await serviceProvider.DisposeAsync();
            }
        }
    }

    /// <summary>
    /// Registration order does not matter for resolution, except that a later registration of the
    /// same service type wins when a single instance is requested.
    /// </summary>
    private static void ConfigureServices(IServiceCollection services)
    {
        services.AddCommonIdeaServices();
        services.RegisterGeneralSettingsWindow();
        services.RegisterAllConcreteFormViewModelsForBlackApp();
        services.RegisterSteelSettingsWindow();
        services.AddErrorHandleServices();

        services.AddTransient<IFileSystem, FileSystem>();
        services.AddTransient<BaseMenuOptionsService, ProjectSettingsMenuOptionsService>();
        services.AddTransient<ProjectSettingsWindowViewModel>();

        // Registers a singleton logger under "launcher.app", the same name App passes to its base
        // class.
        services.AddSingleton<IIdeaLogger>(provider => IdeaDiagnostics.GetLogger("launcher.app", LoggerCreationOptions.InitializeForPerformanceTransactions));

        // The extension chooses between the staging and production base address from the value
        // returned by the first lambda. The handlers chained below form the pipeline in this
        // order: correlation id, authentication, request logging, and then the proxy-aware primary
        // handler.
        services.AddHttpClientWithBaseAddressByEnvironmentType<ILauncherBackendService, LauncherBackendService>(
                ideaCurrentUserInformationGetter => ideaCurrentUserInformationGetter.GetLauncherBackendUrlEnvironmentValue(),
                stagingBaseUrl: "https://staging.launcher.vendor.example/",
                productionBaseUrl: "https://launcher.vendor.example/",
                configureClient: (provider, client) =>
                {
                    ideaLogger.LogDebug($"Base address for Launcher backend service is '{client.BaseAddress}'.");
                    // With an infinite timeout HttpClient never cuts off a request by itself, so
                    // callers must pass their own cancellation to stop a request that hangs.
                    client.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
                })
                .AddCorrelationIdEnricher()
                .AddAuthenticationHttpMessageHandler()
                .ConfigureHttpClient(client =>
                {
                    // Reads the UI culture each time a client is configured, so a culture such as
                    // "de-DE" is sent as the Accept-Language header value.
                    client.DefaultRequestHeaders.Add("Accept-Language", CultureInfo.CurrentUICulture.Name);
                })
                .AddRequestLogger("launcher.be.httprequest", LoggerCreationOptions.InitializeForPerformanceTransactions)
                .ConfigurePrimaryHttpMessageHandlerWithProxy();
        
        services.AddProcessManagement();  
        services.AddLicenseServices();
        // Singletons are shared for the container's lifetime; transients such as
        // ICrossProcessCommunication are created anew on every resolution.
        services.AddSingleton<ILicenseFactory, LicenseFactory>();
        services.AddSingleton<ISeatService, SeatService>();
        services.AddTransient<IAllowedModulesProvider, AllowedModulesProvider>();
        services.AddSingleton<IAllowedModulesUpdater, AllowedModulesUpdater>();
        services.AddTransient<ICrossProcessCommunication, CrossProcessCommunication>();
        services.AddTransient<ILicenseStatusChangedBroadcastReceiver, LicenseStatusChangedBroadcastReceiver>();
        services.AddSingleton<IInitialDataUpdater, InitialDataUpdater>();
        services.AddTransient<IBusinessMessageDismissalService, BusinessMessageDismissalService>();
        services.AddSingleton<IModuleLauncher, ModuleLauncher>();
        services.AddSingleton<ISettingsService, SettingsService>();
        services.AddTransient<IOpenFileDialog, OpenFileDialog>();
        services.AddTransient<IConnectivityService, ConnectivityService>();

        // Singleton view models and views are shared, so each resolution returns the same instance
        // and state. FeedbackViewModel and FeedbackWindow are transient, so each feedback dialog
        // starts fresh.
        services.AddSingleton<RibbonViewModel>();
        services.AddSingleton<BusinessMessageViewModel>();
        services.AddSingleton<MainWindowViewModel>();
        services.AddSingleton<SidebarViewModel>();
        services.AddSingleton<ContentViewModel>();
        services.AddTransient<FeedbackViewModel>();

        services.AddSingleton<Views.MainWindow>();
        services.AddSingleton<Views.RibbonView>();
        services.AddSingleton<Views.SidebarView>();
        services.AddSingleton<Views.ContentView>();
        services.AddTransient<Views.FeedbackWindow>();
        // Every resolution returns the shared RecentFilesManager.Instance, so the transient
        // lifetime never creates a second manager.
        services.AddTransient<GALVENO.UI.Common.RecentFiles.IRecentFilesManager>((_) => RecentFilesManager.Instance);
        services.AddTransient<IRecentProjectsService, RecentProjectsService>();
    }
}
