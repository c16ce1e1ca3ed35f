/*
 * The launcher's WPF application object, built from a service provider that is already configured.
 * The constructor loads the XAML inside a performance transaction. It then starts diagnostics,
 * with file logging and error reporting, and takes the Windows, current-user and environment
 * information getters from the container. On startup it reserves a seat and awaits that before it
 * resolves the background jobs service, so the jobs are resolved only after the reservation
 * completes without throwing. On exit it disposes only the diagnostics handle; the service
 * provider is disposed by Program once the app run ends.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using SyneLin.WsBasicTypes.Data;
using PrideZa.ApplicationBase;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Internal;
using PrideZa.License;
using PrideZa.Launcher.Services;
using PrideZa.License.Tools;
using PrideZa.Common;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Launcher;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
[SuppressMessage("Design", "CA1001:Types that own disposable fields should be disposable", Justification = "We do not want to make that class disposable, as existing dispose implementation is inappropriate.")]
public partial class App : AsyncApplicationBase
{
    /// <summary>
    /// Null until OnStartupAsync resolves it; nothing else in this class reads it.
    /// </summary>
    private IBackgroundJobs? backgroundJobs;
    /// <summary>
    /// Handle returned by IdeaDiagnostics.Init; it is disposed only in OnExitAsync.
    /// </summary>
    private readonly IDisposable ideaDiagnostics;
    private readonly IServiceProvider serviceProvider;

    public App(IServiceProvider serviceProvider)
        : base("launcher.app", serviceProvider.GetRequiredService<IErrorHandler>())
    {
        // Loads the XAML resources, timed as a named performance transaction on the base-class
        // logger.
        ideaLogger.WithPerformanceTransaction("app.startup.initcomponent", _ => InitializeComponent());
        this.ideaDiagnostics = IdeaDiagnostics.Init(
            logFileName: "PrideZaLauncher.log",
            logToConsole: false,
            sentryDsn: "https://<sentry-public-key>@<sentry-org>.ingest.sentry.io/<sentry-project-id>",
            enablePerformanceTransactions: true,
            applicationName: "PrideZa Launcher",
            applicationTechnicalName: "prideza",
            showApplicationTechnicalNameInSentry: false,
            settings: null,
            httpMessageHandler: null,
            ideaWindowsInformationGetter: serviceProvider.GetRequiredService<IIdeaWindowsInformationGetter>(),
            ideaCurrentUserInformationGetter: serviceProvider.GetRequiredService<IIdeaCurrentUserInformationGetter>(),
            ideaEnvironmentTypeProvider: serviceProvider.GetRequiredService<IIdeaEnvironmentTypeProvider>());

        this.serviceProvider = serviceProvider;
    }

    public override Task OnExitAsync(int exitCode)
    {
        ideaLogger.LogTrace("OnExitAsync(exit code = {ExitCode}) start", exitCode);
        this.ideaDiagnostics.Dispose();
        ideaLogger.LogTrace("OnExitAsync(): end");
        return Task.CompletedTask;
    }

    public override async Task<OnStartupResult> OnStartupAsync(string[] args, CultureInfo cultureInfo)
    {
        var seatService = this.serviceProvider.GetRequiredService<ISeatService>();
        // Awaited with no way to cancel; if the reservation throws, startup fails and the
        // background jobs are never resolved.
        await seatService.ReserveSeatAsync(CancellationToken.None);

        this.backgroundJobs = this.serviceProvider.GetRequiredService<IBackgroundJobs>();

        // A default OnStartupResult, with no fields set here.
        return new();
    }
}
