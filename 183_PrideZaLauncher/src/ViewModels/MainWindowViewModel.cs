/*
 * View model for the launcher's main window. It holds the ribbon, message, sidebar and content
 * child view models, and exposes relay commands for window chrome, links and feedback. On load it
 * reads the entry assembly version and uses it for two things: deciding whether the feedback
 * button shows, and starting the initial data fetch. At the same time it checks seat status to
 * decide whether the sidebar is enabled. A cancelled sign-in during loading closes the window; any
 * other load failure goes to the shared error handler.
 */
using GALVENO.UI.Common.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.License.Auth;
using PrideZa.License.Seat;
using PrideZa.Launcher.Services;
using PrideZa.Launcher.Views;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Launcher.ViewModels
{
    public partial class MainWindowViewModel : ObservableRecipient
    {
        private readonly IIdeaLogger ideaLogger;
        private readonly IInitialDataUpdater initialDataUpdater;
        private readonly IErrorHandler errorHandler;
        private readonly ISeatStatusProvider seatStatusProvider;

        /// <summary>
        /// The source generator turns each marked field into a public property that raises change
        /// notifications, and the window's bindings read those properties.
        /// </summary>
        [ObservableProperty]
        private RibbonViewModel ribbonViewModel;

        [ObservableProperty]
        private BusinessMessageViewModel businessMessageViewModel;

        [ObservableProperty]
        private SidebarViewModel sidebarViewModel;

        [ObservableProperty]
        private ContentViewModel contentViewModel;

        /// <summary>
        /// Starts enabled, and only the seat check in Loaded can turn it off.
        /// </summary>
        [ObservableProperty]
        private bool isSidebarEnabled = true;

        /// <summary>
        /// Stays hidden until Loaded computes it from the application version.
        /// </summary>
        [ObservableProperty]
        private bool isFeedbackButtonVisible;

        public MainWindowViewModel(
            IIdeaLogger ideaLogger,
            RibbonViewModel ribbonViewModel,
            BusinessMessageViewModel businessMessageViewModel,
            SidebarViewModel sidebarViewModel,
            ContentViewModel contentViewModel,
            IInitialDataUpdater initialDataUpdater,
            IErrorHandler errorHandler,
            ISeatStatusProvider seatStatusProvider)
        {
            this.ideaLogger = ideaLogger;

            // These go through the generated properties rather than the fields, so a change
            // notification is raised for each one.
            this.RibbonViewModel = ribbonViewModel;
            this.BusinessMessageViewModel = businessMessageViewModel;
            this.SidebarViewModel = sidebarViewModel;
            this.ContentViewModel = contentViewModel;

            this.initialDataUpdater = initialDataUpdater;
            this.errorHandler = errorHandler;
            this.seatStatusProvider = seatStatusProvider;
        }

        [RelayCommand]
        private async Task Loaded(ICloseable window, CancellationToken cancellationToken)
        {
            try
            {
                // The version is null when there is no entry assembly or it has no version. Both
                // the visibility rule and the fetch receive that null.
                var version = Assembly.GetEntryAssembly()?.GetName().Version;
                UpdateFeedbackButtonVisibility(version);

                var initializeTask = this.initialDataUpdater.FetchAsync(version, cancellationToken);
                // Both tasks start before either is awaited, so the data fetch and the seat check
                // run at the same time. The continuation rethrows the seat check's own exception
                // before touching IsSidebarEnabled, so a failed check leaves it at its default of
                // true. Faults still reach the catch blocks, because the continuation ends faulted
                // with the original exception and Task.WhenAll rethrows it.
                var enableSidebar = this.seatStatusProvider.GetSeatStatusAsync(default(EmbeddedOperationMode), cancellationToken).ContinueWith(
                    task =>
                    {
                        var result = task.GetAwaiter().GetResult();
                        // A null seat status leaves the sidebar as it is.
                        if (result != null)
                        {
                            // The sidebar is enabled when nothing is reserved, or when at least
                            // one reserved feature is Trial or Paid and is not CloudStorage. For
                            // example, an empty list gives true, while a list holding only a Paid
                            // CloudStorage feature gives false.
                            IsSidebarEnabled = !result.ReservedFeatures.Any() || 
                                result.ReservedFeatures.Any(feature => 
                                    (feature.Type == FeatureType.Trial || feature.Type == FeatureType.Paid) && 
                                    feature.Id != FeatureId.CloudStorage);                                    
                        }
                    },
                    cancellationToken,
                    TaskContinuationOptions.None,
                    TaskScheduler.Default);
                await Task.WhenAll(initializeTask, enableSidebar);
            }
            catch (SignInCanceledException ex)
            {
                // Closing the sign-in dialog ends the launch: the window closes and the error
                // handler is skipped.
                this.ideaLogger.LogInformation("User closed sign-in dialog so closing the application", ex);
                CloseWindow(window);
                return;
            }
            catch (Exception ex)
            {
                // Any other load failure is reported, but the window stays open.
                errorHandler.HandleError(this.ideaLogger, ex, "Failed to load application information");
            }
        }

        [RelayCommand]
        private void MinimizeWindow(ICloseable window)
        {
            try
            {
                window.WindowState = System.Windows.WindowState.Minimized;
            }
            catch (Exception ex)
            {
                ideaLogger.LogError("Window minimazing failed", ex);
            }
        }

        [RelayCommand]
        private void MaximizeRestoreWindow(ICloseable window)
        {
            try
            {
                // Toggles the window: maximized goes back to normal, and any other state,
                // including minimized, becomes maximized.
                if (window.WindowState == System.Windows.WindowState.Maximized)
                {
                    window.WindowState = System.Windows.WindowState.Normal;
                    return;
                }

                window.WindowState = System.Windows.WindowState.Maximized;
            }
            catch (Exception ex)
            {
                ideaLogger.LogError("Window maximizing failed", ex);
            }
        }

        [RelayCommand]
        private void CloseWindow(ICloseable window)
        {
            try
            {
                window.Close();
            }
            catch (Exception ex)
            {
                ideaLogger.LogError("Window closing failed", ex);
            }
        }

        [RelayCommand]
        private void OpenHyperlink(string url)
        {
            try
            {
                // UseShellExecute lets the operating system open the URL with its registered
                // handler. The click is logged only if the start call did not throw.
                Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
                ideaLogger.LogEventInformation(new NavigationClickEvent(url, "button"));
            }
            catch (Exception ex)
            {
                errorHandler.HandleError(ideaLogger, ex, "Failed to open link.");
            }
        }

        [RelayCommand]
        private void ShowFeedback()
        {
            try
            {
                var feedbackWindow = new FeedbackWindow();
                // The backend service is resolved from the global container when the dialog opens,
                // rather than injected through the constructor.
                var backendService = Ioc.Default.GetRequiredService<ILauncherBackendService>();
                var feedbackViewModel = new FeedbackViewModel(feedbackWindow, backendService, ideaLogger, errorHandler);
                feedbackWindow.DataContext = feedbackViewModel;
                // With the main window as owner, the dialog stays above it. ShowDialog blocks this
                // command until the feedback window closes.
                feedbackWindow.Owner = System.Windows.Application.Current.MainWindow;
                feedbackWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                errorHandler.HandleError(ideaLogger, ex, "Failed to show feedback.");
            }
        }

        private void UpdateFeedbackButtonVisibility(Version? version)
        {
            try
            {
                // Uses local time, so the year cutoff follows the machine's clock.
                var currentYear = DateTime.Now.Year;
                if (version != null)
                {
                    // Hide button after 2026 or for versions newer than 26.1
                    var isYearValid = currentYear <= 2026;
                    // For example, 25.9 and 26.1 pass, while 26.2 and 27.0 fail.
                    var isVersionValid = version.Major < 26 || (version.Major == 26 && version.Minor <= 1);

                    IsFeedbackButtonVisible = isYearValid && isVersionValid;
                }
                else
                {
                    // An unknown version hides the button instead of showing it by default.
                    IsFeedbackButtonVisible = false;
                    ideaLogger.LogWarning("Could not determine application version, feedback button hidden.");
                }
            }
            catch (Exception ex)
            {
                // Errors hide the button, so a failed check never leaves it visible.
                IsFeedbackButtonVisible = false;
                ideaLogger.LogError("Error determining feedback button visibility", ex);
            }
        }
    }
}
