/*
 * Backs the launcher sidebar with commands to open a project through a file dialog or from the
 * recent list, and keeps the recent-projects list enabled or disabled by licence. The view's
 * Loaded command sets IsActive, and ObservableRecipient then calls OnActivated. OnActivated
 * subscribes to recent-file changes and module-permission refreshes, then loads the list.
 * OnDeactivated removes both handlers and clears the list. Each recent entry is enabled only if
 * its project type maps to a module in the current allowed set, which the activation load and both
 * event handlers recompute.
 */
namespace PrideZa.Launcher.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using GALVENO.UI.Common.RecentFiles;
    using CommunityToolkit.Mvvm.ComponentModel;
    using CommunityToolkit.Mvvm.Input;
    using PrideZa.AppErrorHandler.Interfaces;
    using PrideZa.Diagnostics;
    using PrideZa.Launcher.Models;
    using PrideZa.Launcher.Services;

    public partial class SidebarViewModel : ObservableRecipient
    {
        /// <summary>
        /// Used for most error and event logging here; the injected logger field is used only for
        /// the event after a project is opened.
        /// </summary>
        private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("launcher.app.sidebar.viewmodel");
        private readonly IErrorHandler errorHandler;
        private readonly IModuleLauncher moduleLauncher;
        private readonly IRecentFilesManager recentFilesManager;
        private readonly IRecentProjectsService recentProjectsService;
        private readonly IAllowedModulesUpdater allowedModulesUpdater;
        private readonly IOpenFileDialog openFileDialog;
        private readonly IIdeaLogger logger;

        public SidebarViewModel(
            IErrorHandler errorHandler,
            IModuleLauncher moduleLauncher,
            IRecentFilesManager recentFilesManager,
            IRecentProjectsService recentProjectsService,
            IAllowedModulesUpdater allowedModulesUpdater,
            IOpenFileDialog openFileDialog,
            IIdeaLogger logger)
        {
            this.errorHandler = errorHandler;
            this.moduleLauncher = moduleLauncher;
            this.recentFilesManager = recentFilesManager;
            this.recentProjectsService = recentProjectsService;
            this.allowedModulesUpdater = allowedModulesUpdater;
            this.openFileDialog = openFileDialog;
            this.logger = logger;
        }

        /// <summary>
        /// The toolkit source generator creates a public RecentProjects property from this field,
        /// and that property raises change notification when the list is replaced.
        /// </summary>
        [ObservableProperty]
        private List<ProjectEntry> recentProjects = new();

        [RelayCommand]
        private void Loaded()
        {
            try
            {
                // Setting IsActive to true triggers OnActivated, where subscriptions and the first
                // load happen; exceptions from that chain are only logged.
                IsActive = true;
            }
            catch (System.Exception ex)
            {
                ideaLogger.LogError("Viewmodel loading failed", ex);
            }
        }

        [RelayCommand]
        private void OpenProject()
        {
            try
            {
                this.ideaLogger.LogEventInformation(
                new PrideZa.Diagnostics.UserEvents.NavigationClickEvent("Open Project", "button"));

                // Adds a fixed set of modules to the currently allowed ones for the dialog. Concat
                // does not remove duplicates, so a module present in both appears twice.
                var modules = allowedModulesUpdater.AllowedModules.Concat(new List<Module>()
                {
                    Module.Column,
                    Module.Frame,
                    Module.Gcss,
                    Module.Slab,
                    Module.Corbel,
                    Module.Bim,
                });

                var path = openFileDialog.ShowDialog(modules);
                // A null path is treated as a dismissed dialog and nothing is launched; any
                // exception from showing the dialog or launching goes to the error handler.
                if (path != null)
                {
                    moduleLauncher.LaunchProject(path);
                }

                this.logger.LogEventInformation(
                    new PrideZa.Diagnostics.UserEvents.NavigationClickEvent("Project opened", "button"));
            }
            catch (Exception ex)
            {
                errorHandler.HandleError(ideaLogger, ex, "Failed to open project");
            }
        }

        [RelayCommand]
        private void OpenRecentProject(object parameter)
        {
            try
            {
                // The command parameter must be a Uri; any other type throws InvalidCastException,
                // which the general catch handles.
                moduleLauncher.LaunchProject(((Uri)parameter));
                this.ideaLogger.LogEventInformation(
                new PrideZa.Diagnostics.UserEvents.NavigationClickEvent("Opened project from recent projects tab", "button"));
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // A missing file is reported at Warning severity with a user-facing message,
                // unlike other failures, which use the handler's default parameters.
                var param = new PrideZa.AppErrorHandler.ErrorHandlingParameters { LoggingSeverity = PrideZa.Diagnostics.LogLevel.Warning };
                errorHandler.HandleError(ideaLogger, ex, "The project file could not be found. Please verify the file exists and try again.", errorHandlingParameters: param);
                return;
            }
            catch (Exception ex)
            {
                errorHandler.HandleError(ideaLogger, ex, "An unexpected error occurred while opening the project.");
            }
        }

        protected override void OnActivated()
        {
            try
            {
                // Handlers are attached before the first load so later changes are picked up;
                // OnDeactivated detaches the same handlers.
                recentFilesManager.OnRecentFilesChanged += RecentFilesChanged;
                allowedModulesUpdater.PermissionsRefreshed += ModulePermissionsRefreshed;
                LoadRecentProjects();
                base.OnActivated();
            }
            catch (System.Exception ex)
            {
                ideaLogger.LogError("Viewmodel activation failed", ex);
            }
        }

        protected override void OnDeactivated()
        {
            try
            {
                recentFilesManager.OnRecentFilesChanged -= RecentFilesChanged;
                allowedModulesUpdater.PermissionsRefreshed -= ModulePermissionsRefreshed;
                // Clears the list in place rather than assigning a new one.
                RecentProjects.Clear();
                base.OnDeactivated();
            }
            catch (System.Exception ex)
            {
                ideaLogger.LogError("Viewmodel deactivation failed", ex);
            }
        }

        private void RecentFilesChanged(object sender, EventArgs e)
        {
            try
            {
                LoadRecentProjects();
            }
            catch (System.Exception ex)
            {
                ideaLogger.LogError("Loading of recent projects failed", ex);
            }
        }

        /// <summary>
        /// Receives the refreshed allowed modules from IAllowedModulesUpdater and re-applies them
        /// to the current entries.
        /// </summary>
        private void ModulePermissionsRefreshed(object sender, IReadOnlyList<Module> modules)
        {
            try
            {
                UpdateRecentProjectsAllowedStatus(modules);
            }
            catch (System.Exception ex)
            {
                ideaLogger.LogError("Refreshing of module permissions failed", ex);
            }
        }

        private void UpdateRecentProjectsAllowedStatus(IReadOnlyList<Module> allowedModules)
        {
            foreach (var project in RecentProjects)
            {
                // For example, a Det entry is enabled only if Module.Detail is allowed. An unknown
                // type throws NotSupportedException, which stops the loop so later entries keep
                // their previous state; the calling handler logs the error.
                project.IsEnabled = project.Type switch
                {
                    ProjectType.Con => allowedModules.Contains(Module.Connection),
                    ProjectType.Det => allowedModules.Contains(Module.Detail),
                    ProjectType.RCS => allowedModules.Contains(Module.Rcs),
                    ProjectType.Beam => allowedModules.Contains(Module.Beam),
                    ProjectType.BIM => allowedModules.Contains(Module.Bim),
                    _ => throw new NotSupportedException("Unknown project type"),
                };
            }
        }

        private void LoadRecentProjects()
        {
            // Every entry starts disabled, so nothing can be opened before the allowed status is
            // applied just below.
            var recentProjects = recentProjectsService.GetRecentFiles()
                .Select(project =>
                    new ProjectEntry(project.Path, project.Type, isEnabled: false))
                .ToList();

            // Assigning a new list through the generated property notifies the view, whereas
            // changing the old list in place would not.
            RecentProjects = recentProjects;
            // Uses the updater's current allowed set, so the list is correct even before the next
            // PermissionsRefreshed event arrives.
            UpdateRecentProjectsAllowedStatus(allowedModulesUpdater.AllowedModules);
        }
    }
}
