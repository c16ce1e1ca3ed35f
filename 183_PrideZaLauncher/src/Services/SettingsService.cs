/*
 * Dispatches launcher settings commands, named by string, to import dialogs, settings dialogs or
 * the license process. HandleSettingsCommandAsync picks a private handler by name. Each handler
 * has its own try/catch that passes failures to the injected error handler with a specific
 * message, so in practice only an unknown name reaches the outer catch. Both import handlers
 * intersect the allowed modules with a fixed list before showing the file dialog, and they act
 * only when a path comes back. The settings dialogs get their view models lazily from the service
 * provider and are passed the application's main window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.License.Tools;
using PrideZa.Launcher.Models;
using PrideZa.License;
using PrideZa.SharedSettings.UI;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.SharedSettings.UI.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Launcher.Services;

public class SettingsService(
    IIdeaLogger ideaLogger,
    IErrorHandler errorHandler,
    ILicenseFactory licenseFactory,
    IServiceProvider serviceProvider,
    IAllowedModulesUpdater allowedModulesUpdater,
    IOpenFileDialog openFileDialog,
    IModuleLauncher moduleLauncher,
    ISettingsActionsService settingsActionsService) : ISettingsService
{
    /// <summary>
    /// A string switch compares ordinally and is case-sensitive. For example, "general" falls to
    /// default and throws, and the catch below routes that error to the error handler.
    /// </summary>
    public async Task HandleSettingsCommandAsync(string settingsType, CancellationToken cancellationToken)
    {
        try
        {
            switch (settingsType)
            {
                case "ImportProject":
                    await HandleImportProjectAsync(cancellationToken);
                    break;
                case "OpenImportedProject":
                    await HandleOpenImportedProjectAsync(cancellationToken);
                    break;
                case "General":
                    await ShowGeneralSettingsAsync(cancellationToken);
                    break;
                case "Project":
                    await ShowProjectSettingsAsync(cancellationToken);
                    break;
                case "License":
                    await ShowLicenseManagerAsync(cancellationToken);
                    break;
                default:
                    throw new ArgumentException($"Unknown settings type: {settingsType}");
            }
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to handle settings command: " + settingsType);
        }
    }

    private async Task HandleImportProjectAsync(CancellationToken cancellationToken)
    {
        try 
        {
            var allowedModules = allowedModulesUpdater.AllowedModules;
            // Only these three import modules can be offered, and only if they are also allowed.
            // For example, if only ImportSEN is allowed, the dialog gets just that one.
            var importedModules = new List<Module>(){Module.ImportMidasCivil, Module.ImportMidasGen, Module.ImportSEN};

            var importableModules = allowedModules.Intersect(importedModules);

            var filePath = openFileDialog.ShowImportDialog(importableModules);
            // A null path skips launching, and the click event is logged only after LaunchProject
            // returns without throwing.
            if (filePath != null)
            {
                moduleLauncher.LaunchProject(filePath);
                ideaLogger.LogEventInformation(new NavigationClickEvent("Import project", "button"));
            }
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to import project");
        }
    }

    private async Task HandleOpenImportedProjectAsync(CancellationToken cancellationToken)
    {
        try
        {
            var allowedModules = allowedModulesUpdater.AllowedModules;
            // This uses the same dialog as the import handler, but it is limited to Bim, and the
            // chosen path goes to ImportFiles instead of LaunchProject.
            var projectModules = new List<Module>(){Module.Bim};
            
            var projectsAllowedToOpen = allowedModules.Intersect(projectModules);

            var filePath = openFileDialog.ShowImportDialog(projectsAllowedToOpen);
            if (filePath != null)
            {
                moduleLauncher.ImportFiles(filePath);
                ideaLogger.LogEventInformation(new NavigationClickEvent("Open imported project", "button"));
            }
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to open imported project");
        }
    }

    private async Task ShowGeneralSettingsAsync(CancellationToken cancellationToken)
    {
        try 
        {
            // The using scope covers only the dialog call, so the object it returns is disposed
            // when OpenSettingsDialog returns, before the click event is logged.
            using (ideaLogger.LogModalDialogScreenViewInformation("GeneralSettingsDialog"))
            {
                // The view model is passed as a factory, so it is resolved only when the factory
                // is invoked. GetRequiredService throws if the type is not registered, and that
                // lands in the catch below.
                settingsActionsService.OpenSettingsDialog(
                    () => serviceProvider.GetRequiredService<GeneralSettingsWindowViewModel>(),
                    Application.Current.MainWindow,
                    keepActiveFocus: false
                );
            }
            ideaLogger.LogEventInformation(new NavigationClickEvent("General settings", "button"));
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Opening of the Settings failed");
        }
    }

    private async Task ShowProjectSettingsAsync(CancellationToken cancellationToken)
    {
        try
        {
            // This mirrors ShowGeneralSettingsAsync and differs only in the dialog name, the view
            // model type and the logged labels.
            using (ideaLogger.LogModalDialogScreenViewInformation("ProjectSettingsDialog"))
            {
                settingsActionsService.OpenSettingsDialog(
                    () => serviceProvider.GetRequiredService<ProjectSettingsWindowViewModel>(),
                    Application.Current.MainWindow,
                    keepActiveFocus: false
                );
            }
            ideaLogger.LogEventInformation(new NavigationClickEvent("Project settings", "button"));
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to open project settings");
        }
    }

    private async Task ShowLicenseManagerAsync(CancellationToken cancellationToken)
    {
        try
        {
            // A null runner is turned into an exception so that it goes through the same error
            // handler as other failures.
            var licenseRunner = licenseFactory.CreateLicenseRunner() 
                ?? throw new InvalidOperationException("Failed to create license manager instance");
            
            // The run mode is fixed. The AppStartedFromLauncher event is logged only after the
            // license process completes without throwing.
            await licenseRunner.RunLicenseProcessAsync(LicenseRunMode.SilentIfCheckinNotImpossible);
            ideaLogger.LogEventInformation(new AppStartedFromLauncher("License"));
        }
        catch (Exception ex)
        {
            await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to show license manager");
        }
    }
}
