/*
 * Shows an error or warning window whose lower section waits for a troubleshooting query task,
 * then replaces its progress indicator with advice text and matching buttons. The constructor
 * picks an owner, fills in the title, details and icon, and stores the query task. Once the
 * window's Loaded event fires, the task is awaited and its result is applied on the dispatcher.
 * Closing completes a TaskCompletionSource, so callers can await WaitForDialogToClose and then
 * read ClosedByYesButton. Refresh only resets the advice area and raises RefreshButtonClicked for
 * subscribers.
 */
namespace PrideZa.AppErrorHandler
{
    using PrideZa.AppErrorHandler.Entities;
    using PrideZa.AppErrorHandler.Properties;
    using PrideZa.Diagnostics;
    using PrideZa.Diagnostics.UserEvents;
    using MahApps.Metro.Controls;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>Message box window showing an error or a warning together with troubleshooting advice.</summary>
    [EditorBrowsable(EditorBrowsableState.Always)]
    public partial class IdeaMessageBox : MetroWindow, INotifyPropertyChanged
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.msgbox");

        /// <summary>
        /// The caller starts this query before construction. It is only awaited once the window has
        /// loaded, so the dialog can appear while the query is still running.
        /// </summary>
        private readonly Task<TroubleshootingReturnEntity> troubleShootingServiceQueryTask;
        /// <summary>
        /// The Closed handler completes this with true. WaitForDialogToClose awaits its task, so
        /// that call returns only after the window has closed.
        /// </summary>
        private TaskCompletionSource<bool> taskCompletionSource;

        /// <summary>Gets or sets the type of the message box.</summary>
        public MessageDesigns Design { get; set; }

        /// <summary>Gets or sets a value indicating whether the message box was closed with a Yes button.</summary>
        public bool ClosedByYesButton { get; set; }

        /// <summary>Gets or sets a value indicating whether message box is closing by buttons that handle it.</summary>
        internal bool ClosingByButtons { get; set; }

        /// <summary>Gets or sets the message to be shown in the message box.</summary>
        public string HelpedMessage
        {
            get { return this.SolutionMessage.Text; }
            set
            {
                // Raises PropertyChanged under the name SolutionMessage, the text element this
                // property wraps, rather than under HelpedMessage.
                this.SolutionMessage.Text = value;
                this.OnPropertyChanged("SolutionMessage");
            }
        }

        /// <summary>Occurs when the refresh button is clicked.</summary>
        public event EventHandler RefreshButtonClicked;

        /// <summary>Occurs when a property is changed.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Called when the control is closing.</summary>
        /// <param name="e">The event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            ideaLogger.LogTrace("OnClosing start");
            base.OnClosing(e);
            ideaLogger.LogTrace("OnClosing end");
        }

        /// <summary>Called when the value of a property changes.</summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Initializes a new instance of the <see cref="IdeaMessageBox"/> class.</summary>
        /// <param name="owner">The dialog owner.</param>
        /// <param name="defaultOwner">The default dialog owner when the ownwer isn't specified.</param>
        /// <param name="title">The dialog title.</param>
        /// <param name="details">The dialog message.</param>
        /// <param name="design">The styling and image of the dialog.</param>
        /// <param name="showYesNoDialog">If true show 'Yes' and 'No' buttons otherwise shows 'OK'.</param>
        /// <param name="troubleShootingServiceQueryTask">The Troubleshooting service search .</param>
        public IdeaMessageBox(
            ContentControl owner,
            ContentControl defaultOwner,
            string title,
            string details,
            MessageDesigns design,
            bool showYesNoDialog,
            Task<TroubleshootingReturnEntity> troubleShootingServiceQueryTask)
        {
            // Created first so the Closed handler registered at the end of the constructor always
            // has a source to complete.
            this.taskCompletionSource = new TaskCompletionSource<bool>();

            ideaLogger.LogDebug("Constructing {Severity} message box with title {Title}, details {Details}, yes no dialog = {YesNoDialog}", design.ToString(), title, details, showYesNoDialog);
            // Named elements such as ProgressBar and SolutionMessage are only available after
            // InitializeComponent, so every UI setup step must follow it.
            this.InitializeComponent();

            // ProgressBar correct
            this.ProgressBar.Visibility = Visibility.Visible;
            // The progress indicator and its searching message are shown from the start, because
            // the query result is only applied after Loaded.
            this.ProgressBar.IsActive = true;

            this.ProgressMessage.Visibility = Visibility.Visible;
            ProgressMessage.Text = Properties.Resource.SearchingForAdvice;

            // Owner windows set
            if (owner != null)
            {
                ideaLogger.LogTrace("Message box owner set to the provided instance of {Type}", owner.GetType().Name);
                // An owner that is not a Window casts to null, which leaves Owner unset and the
                // dialog centred on the screen.
                this.Owner = owner as Window;
            }
            else if (defaultOwner != null && defaultOwner is Window && (defaultOwner as Window).IsActive)
            {
                // The default owner is taken only when it is a Window that is currently active;
                // otherwise the search below runs.
                ideaLogger.LogTrace("Message box owner set to the default owner instance of {Type}", defaultOwner.GetType().Name);
                this.Owner = defaultOwner as Window;
            }
            else
            {
                // Falls back to a visible progress splash window or the visible main window. The
                // check below keeps the dialog from becoming its own owner.
                Window ownerWindow = TryToFindOwnerWindow();
                if (ownerWindow != null && ownerWindow != this)
                {
                    ideaLogger.LogTrace("Message box owner set to the detected active window instance of {Type}", ownerWindow.GetType().Name);
                    Owner = ownerWindow;
                }
            }

            // Centres on the owner when any of the three branches set one, and otherwise on the
            // screen.
            WindowStartupLocation = Owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;

            //// Textblock correct
            this.SolutionMessage.Visibility = Visibility.Hidden;
            this.SolutionMessage.Margin = new Thickness(0);

            // ProgressBar correct
            this.ProgressBar.Height = 0;
            // The progress bar stays visible and active, but with zero height and margin its row
            // takes no space.
            this.ProgressBar.Margin = new Thickness(0);

            this.Design = design;

            // MessageBox Main Title and Main text parameters used
            if (title != string.Empty)
            {
                // A null title also passes this check, because only the empty string is compared.
                this.ErrorTitle.Text = title;
            }
            else
            {
                // With an empty title, the details text is pulled up by 50 units into the space
                // the title would use.
                this.ErrorContent.Margin = new Thickness(0, -50, 0, 0);
            }

            this.ErrorContent.Text = details;

            // Design must be assigned before this call, because the icon is chosen from it.
            this.InitializeImageDesign();

            // okButton is the Yes button. In OK-only mode it is hidden, and the other button,
            // labelled OK, is the only way to close the dialog by button.
            this.okButton.Visibility = showYesNoDialog ? Visibility.Visible : Visibility.Hidden;

            this.cancelButtonOnCloseApp.Content = showYesNoDialog ? "No" : "OK";

            this.troubleShootingServiceQueryTask = troubleShootingServiceQueryTask;

            Closed += (sender, e) =>
            {
                // Completing the source here, after the window has closed, is what lets
                // WaitForDialogToClose return. If OK was clicked, ClosedByYesButton is already
                // true by then.
                taskCompletionSource.SetResult(true);
            };

            // The query is awaited only from Loaded, so the window is already on screen before its
            // advice area changes.
            Loaded += this.WaitForCloudDataAndUpdateDialog;
        }



        /// <summary>Waits for the message box to be closed.</summary>
        /// <returns>A task that will await.</returns>
        public async Task WaitForDialogToClose()
        {
            // If the window is never closed, Closed never fires and this await never finishes.
            await taskCompletionSource.Task;
        }

        /// <summary>
        /// This is async void because it is an event handler. The catch below logs any fault from
        /// the query task or from the UI update as a warning, so it does not escape onto the
        /// dispatcher.
        /// </summary>
        private async void WaitForCloudDataAndUpdateDialog(object sender, RoutedEventArgs e)
        {
            try
            {
                TroubleshootingReturnEntity troubleshootingReturnEntity = await this.troubleShootingServiceQueryTask;
                await this.UpdateDialogWithSolutionAsync(troubleshootingReturnEntity);
            }
            catch (Exception exception)
            {
                ideaLogger.LogWarning("Error happened during updating an IdeaMessageBox dialog.", exception);
            }
        }

        private async Task UpdateDialogWithSolutionAsync(TroubleshootingReturnEntity troubleshootingReturnEntity)
        {
            // The UI changes go through the application dispatcher, so they run on the UI thread
            // whichever thread resumed after the await.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                ideaLogger.LogDebug("Updating message box UI View based on return from Troubleshooting service: {Status}, {ReleaseVersion}", troubleshootingReturnEntity?.Status, troubleshootingReturnEntity?.ReleaseVersion);
                this.ProgressBar.Visibility = Visibility.Hidden;
                this.ProgressMessage.Visibility = Visibility.Hidden;
                this.SolutionMessage.Visibility = Visibility.Visible;
                // A null result is treated as a timed-out request: the advice text says content is
                // unavailable, the cancel button reads Cancel, and the refresh button appears.
                if (troubleshootingReturnEntity == null)
                {
                    ideaLogger.LogDebug("Showed view for timeout request");
                    this.HelpedMessage = Resource.ContentNotAvailable;
                    this.cancelButtonOnCloseApp.Content = "Cancel";
                    this.refreshButton.Visibility = Visibility.Visible;
                }
                else
                {
                    ideaLogger.LogDebug("Showed view for {Status} Bug", troubleshootingReturnEntity.Status);
                    switch (troubleshootingReturnEntity.Status)
                    {
                        // Open and InProgress both relabel the cancel button to OK and differ only
                        // in their advice text.
                        case ErrorStatus.Open:
                            this.HelpedMessage = Resource.NewBugErrorMessage;
                            this.cancelButtonOnCloseApp.Content = "OK";
                            break;
                        case ErrorStatus.InProgress:
                            this.HelpedMessage = Resource.IssueWillBeResolvedInFuture;
                            this.cancelButtonOnCloseApp.Content = "OK";
                            break;
                        // For a resolved issue the download button appears, and the cancel button
                        // keeps its earlier label of No or OK.
                        case ErrorStatus.Resolved:
                            this.HelpedMessage = Resource.Download;
                            this.downloadButton.Visibility = Visibility.Visible;
                            break;
                        // The failure and timeout statuses share one message telling the user that
                        // advice could not be loaded.
                        case ErrorStatus.TroubleshootingFailedWithError:
                        case ErrorStatus.TroubleshootingTimedOut:
                            this.HelpedMessage = Resource.CouldntLoadAdvice;
                            this.cancelButtonOnCloseApp.Content = "OK";
                            break;
                        // No advice text is set, but SolutionMessage has already been made
                        // visible, so the area is simply empty.
                        case ErrorStatus.NotReportedToSentry:
                            this.HelpedMessage = null;
                            this.cancelButtonOnCloseApp.Content = "OK";
                            break;
                        // Any other status leaves the progress indicator hidden and the advice
                        // text and buttons unchanged.
                        default:
                            break;
                    }
                }
            });
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Re-applies the icon so it matches Design even if Design was changed after
            // construction.
            this.InitializeImageDesign();
            if (Owner != null)
            {
                Window ownerWindow = this.Owner as Window;
                if (ownerWindow != null)
                {
                    ownerWindow.Focus();
                }
                else
                {
                    if (this.Owner is Window window)
                    {
                        window.Focus();
                    }
                }
            }

            // The owner is focused first and the dialog last, so the dialog ends up with the
            // focus.
            this.Focus();
        }

        private void InitializeImageDesign()
        {
            // Only Error and Warning set a path and fill; any other design leaves Pathx as it was.
            switch (this.Design)
            {
                case MessageDesigns.Error:
                    {
                        this.Pathx.Data = Geometry.Parse("M20 40C31.0457 40 40 31.0457 40 20C40 8.9543 31.0457 0 20 0C8.9543 0 0 8.9543 0 20C0 31.0457 8.9543 40 20 40ZM30.3147 30.4563C30.9172 29.8539 30.9172 28.8772 30.3147 28.2747L22.1451 20.105L30.3147 11.9354C30.9172 11.3329 30.9172 10.3562 30.3147 9.75371C29.7123 9.15127 28.7355 9.15127 28.1331 9.75371L19.9634 17.9234L11.7938 9.75371C11.1913 9.15127 10.2146 9.15127 9.61211 9.75371C9.00967 10.3562 9.00967 11.3329 9.61211 11.9354L17.7818 20.105L9.61211 28.2747C9.00967 28.8772 9.00967 29.8539 9.61211 30.4563C10.2146 31.0588 11.1913 31.0588 11.7938 30.4563L19.9634 22.2867L28.1331 30.4563C28.7355 31.0588 29.7123 31.0588 30.3147 30.4563Z");

                        // set color of icon
                        var converter = new BrushConverter();
                        this.Pathx.Fill = converter.ConvertFromString("#D13438") as SolidColorBrush;
                        break;
                    }

                case MessageDesigns.Warning:
                    {
                        this.Pathx.Data = Geometry.Parse("M22.7485 1.58932C21.9866 0.216969 20.0131 0.216973 19.2512 1.58932L0.998396 34.4687C0.258359 35.8018 1.22233 37.4395 2.74702 37.4395H39.2527C40.7774 37.4395 41.7413 35.8018 41.0013 34.4687L22.7485 1.58932ZM20.9998 10.6895C21.6902 10.6895 22.2498 11.2491 22.2498 11.9395V24.9395C22.2498 25.6298 21.6902 26.1895 20.9998 26.1895C20.3095 26.1895 19.7498 25.6298 19.7498 24.9395V11.9395C19.7498 11.2491 20.3095 10.6895 20.9998 10.6895ZM22.9998 29.4395C22.9998 30.544 22.1044 31.4395 20.9998 31.4395C19.8953 31.4395 18.9998 30.544 18.9998 29.4395C18.9998 28.3349 19.8953 27.4395 20.9998 27.4395C22.1044 27.4395 22.9998 28.3349 22.9998 29.4395Z");
                        var converter = new BrushConverter();
                        this.Pathx.Fill = converter.ConvertFromString("#EAA300") as SolidColorBrush;
                        break;
                    }
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ideaLogger.LogEventInformation(new NavigationClickEvent("OK", "button"));
            // Set before Close so the flag is already true when the Closed handler completes the
            // wait task.
            this.ClosedByYesButton = true;
            this.Close();
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            ideaLogger.LogEventInformation(new NavigationClickEvent("Refresh", "button"));

            // Resets the advice area to a searching state. The dialog starts no new query itself
            // and only raises RefreshButtonClicked.
            this.ProgressBar.Visibility = Visibility.Visible;
            this.refreshButton.Visibility = Visibility.Hidden;
            this.SolutionMessage.Visibility = Visibility.Hidden;
            this.RefreshButtonClicked?.Invoke(this, e);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ideaLogger.LogEventInformation(new NavigationClickEvent("Cancel", "button"));
            // Closes without setting ClosedByYesButton, so callers read false unless OK was
            // clicked.
            this.Close();
        }

        private void HyperLink_Click(object sender, RoutedEventArgs e)
        {
            string link = PrideZa.Translation.Resources.IdeaDownloadURL;

            ideaLogger.LogEventInformation(new NavigationLinkClickEvent(link.ToString()));

            try
            {
                Uri uri = new Uri(string.Concat("https://", link.ToString()));
                var sInfo = new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true, Verb = "open" };
                ideaLogger.LogDebug("Openning browser with URL {Url}", uri.AbsoluteUri);
                // UseShellExecute lets the shell open the URL with the system's default handler
                // for it.
                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                ideaLogger.LogError("Failed to open url \"" + link + "\" in about dialog: ", ex);
            }

            // The dialog closes whether or not the browser started.
            this.Close();
        }

        /// <summary>Try to find top level window.</summary>
        /// <returns>The owner window.</returns>
        public static Window TryToFindOwnerWindow()
        {
            // try to find manager
            const string progressWindowName = "SyneLin.ImportUI.ProgressSplashWindow";
            // Without a running Application there are no windows to search, so null is returned.
            if (Application.Current != null)
            {
                foreach (object window in Application.Current.Windows)
                {
                    // Windows are matched by the full type name as a string, and only the first
                    // match is examined.
                    if (window is Window && window.GetType().ToString() == progressWindowName)
                    {
                        if (!(window as Window).IsVisible)
                        {
                            // A hidden splash window ends the scan of the window list but still
                            // allows the main-window fallback below.
                            break;
                        }

                        return window as Window;
                    }
                }

                // The main window is returned only when it is visible; otherwise the method
                // returns null.
                if (Application.Current.MainWindow?.IsVisible == true)
                {
                    return Application.Current.MainWindow;
                }
            }

            return null;
        }
    }
}
