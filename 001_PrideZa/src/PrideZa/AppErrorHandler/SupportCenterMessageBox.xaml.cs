/*
 * Shows an error or warning dialog whose Visit button links to a Support Center page whose URL
 * arrives asynchronously. The caller passes a task yielding the URL; once the window has loaded,
 * that task is awaited and the button is enabled with the result, while failures are only logged.
 * Callers can await WaitForDialogToClose, which completes from the window's Closed event. The OK,
 * Close, license and link buttons each log a click event and close the window, the last two only
 * after their action succeeds.
 */
using PrideZa.AppErrorHandler.Common;
using PrideZa.AppErrorHandler.Properties;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using MahApps.Metro.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

namespace PrideZa.AppErrorHandler
{
	/// <summary>
	/// Interaction logic for SupportCenterMessageBox.xaml
	/// </summary>
	public partial class SupportCenterMessageBox : MetroWindow, INotifyPropertyChanged
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.supportcentermsgbox");
		private Uri supportCenterUrl;
		private Task<string> troubleShootingUrlQueryTask;
		public MessageDesigns Design { get; set; }

		/// <summary>
		/// Completed exactly once from the Closed handler; WaitForDialogToClose awaits its task.
		/// </summary>
		private TaskCompletionSource<bool> dialogClosedFlag = new TaskCompletionSource<bool>();

        internal bool ClosingByButtons { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}


		public SupportCenterMessageBox(System.Windows.Controls.ContentControl owner, System.Windows.Controls.ContentControl defaultOwner, string title, string details, Task<string> troubleShootingUrlQueryTask, bool showLicenseButton, MessageDesigns design)
		{
			ideaLogger.LogDebug("Constructing {Severity} Support Center message box with title {Title}, details {Details}, show license button = {ShowLicenseButton}",
				design.ToString(), title, details, showLicenseButton);
			InitializeComponent();

            // Owner is chosen in order: the explicit owner, then the default owner only if it is
            // an active Window, then whatever window IdeaMessageBox.TryToFindOwnerWindow returns.
            if (owner != null)
            {
                ideaLogger.LogTrace("Message box owner set to the provided instance of {Type}", owner.GetType().Name);
                // The caller must pass a Window here; any other ContentControl makes this cast
                // throw.
                this.Owner = (Window)owner;   
            }
            else if (defaultOwner != null && defaultOwner is Window && (defaultOwner as Window).IsActive)
            {
                ideaLogger.LogTrace("Message box owner set to the default owner instance of {Type}", defaultOwner.GetType().Name);
                this.Owner = (Window)defaultOwner;
            } else
            {
                Window assumedOwner = IdeaMessageBox.TryToFindOwnerWindow();
                // The detected window is skipped if it is this dialog, since a window cannot own
                // itself.
                if (assumedOwner != null && !ReferenceEquals(assumedOwner, this))
                {
                    ideaLogger.LogTrace("Message box owner set to the detected active window instance of {Type}", assumedOwner.GetType().Name);
                    this.Owner = assumedOwner;
                }
            }

			this.Design = design;

			this.ErrorTitle.Text = title;
			this.ErrorContent.Text = details;

			// Stays disabled until a URL arrives from the query task, so a failed or slow query
			// leaves the dialog usable without a link.
			this.visitButton.IsEnabled = false;
			this.licenseButton.Visibility = showLicenseButton ? Visibility.Visible : Visibility.Collapsed;
			this.troubleShootingUrlQueryTask = troubleShootingUrlQueryTask;
			this.InitializeImageDesign();
            this.cancelButtonOnCloseApp.Content = Resource.Cancel;
            // Ensure TaskCompletionSource associated with the dialog gets completed when the dialog is closed
            this.Closed += (sender, e) =>
            {
				ideaLogger.LogTrace("OnClose, setting the dialog closed flag");
                dialogClosedFlag.SetResult(true);
            };
			// The URL task is awaited only after the window has loaded, so the dialog appears
			// without waiting on the cloud service.
			Loaded += WaitForCloudDataAndUpdateDialog;
        }

		/// <summary>
		/// Waits forever until the dialog has been closed (i.e. until its associated TaskCompletionSource has completed)
		/// </summary>
		public async Task WaitForDialogToClose()
        {
			ideaLogger.LogTrace("Waiting for the dialog to set the closed flag");
			await dialogClosedFlag.Task;
            ideaLogger.LogTrace("Dialog has set the closed flag");
        }

		/// <summary>
		/// As an async void event handler, any exception escaping it would reach the dispatcher, so
		/// all errors from the query or the UI update are caught and logged.
		/// </summary>
		private async void WaitForCloudDataAndUpdateDialog(object sender, RoutedEventArgs e)
		{
			try
			{
				// A faulted or cancelled task rethrows here, leaving the Visit button disabled.
				string supportCenterUrl = await troubleShootingUrlQueryTask;
                await UpdateDialogWithSupportCenterUrlAsync(supportCenterUrl);
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("Error happened during updating an IdeaMessageBox dialog.", ex);
			}
		}

		private async Task UpdateDialogWithSupportCenterUrlAsync(string supportCenterUrl)
		{
			// Marshals the field and button updates onto the UI thread's dispatcher regardless of
			// which thread the await resumed on.
			await Application.Current.Dispatcher.InvokeAsync(() =>
			{
				ideaLogger.LogDebug("Updating message box UI View based on URL obtained return from Troubleshooting service: {Url}", supportCenterUrl);
				// The string must be an absolute URI; a relative or malformed one throws here and
				// is logged by the caller.
				this.supportCenterUrl = new Uri(supportCenterUrl);
				this.visitButton.IsEnabled = supportCenterUrl != null;
			});
        }

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Reapplies the icon after load, using the Design set in the constructor.
			InitializeImageDesign();

			// Workaround for the focus getting stuck in the parent window
			Window parent1 = Owner;
			if (parent1 != null)
			{
				parent1.Focus();
			}
			else
			{
				Window parent2 = Owner;
				parent2?.Focus();
			}
			// Focusing the owner first and then this window pulls keyboard focus into the dialog.
			this.Focus();
		}

		private void InitializeImageDesign()
		{
			// Designs other than Error and Warning leave Pathx unchanged.
			switch (Design)
			{
				case MessageDesigns.Error:
					ideaLogger.LogDebug("Showed error icon");
					Pathx.Data = System.Windows.Media.Geometry.Parse("M20 40C31.0457 40 40 31.0457 40 20C40 8.9543 31.0457 0 20 0C8.9543 0 0 8.9543 0 20C0 31.0457 8.9543 40 20 40ZM30.3147 30.4563C30.9172 29.8539 30.9172 28.8772 30.3147 28.2747L22.1451 20.105L30.3147 11.9354C30.9172 11.3329 30.9172 10.3562 30.3147 9.75371C29.7123 9.15127 28.7355 9.15127 28.1331 9.75371L19.9634 17.9234L11.7938 9.75371C11.1913 9.15127 10.2146 9.15127 9.61211 9.75371C9.00967 10.3562 9.00967 11.3329 9.61211 11.9354L17.7818 20.105L9.61211 28.2747C9.00967 28.8772 9.00967 29.8539 9.61211 30.4563C10.2146 31.0588 11.1913 31.0588 11.7938 30.4563L19.9634 22.2867L28.1331 30.4563C28.7355 31.0588 29.7123 31.0588 30.3147 30.4563Z");
					Pathx.Fill = new System.Windows.Media.BrushConverter().ConvertFromString("#D13438") as System.Windows.Media.SolidColorBrush;
					break;
				case MessageDesigns.Warning:
					ideaLogger.LogDebug("Showed warning icon");
					Pathx.Data = System.Windows.Media.Geometry.Parse("M22.7485 1.58932C21.9866 0.216969 20.0131 0.216973 19.2512 1.58932L0.998396 34.4687C0.258359 35.8018 1.22233 37.4395 2.74702 37.4395H39.2527C40.7774 37.4395 41.7413 35.8018 41.0013 34.4687L22.7485 1.58932ZM20.9998 10.6895C21.6902 10.6895 22.2498 11.2491 22.2498 11.9395V24.9395C22.2498 25.6298 21.6902 26.1895 20.9998 26.1895C20.3095 26.1895 19.7498 25.6298 19.7498 24.9395V11.9395C19.7498 11.2491 20.3095 10.6895 20.9998 10.6895ZM22.9998 29.4395C22.9998 30.544 22.1044 31.4395 20.9998 31.4395C19.8953 31.4395 18.9998 30.544 18.9998 29.4395C18.9998 28.3349 19.8953 27.4395 20.9998 27.4395C22.1044 27.4395 22.9998 28.3349 22.9998 29.4395Z");
					Pathx.Fill = new System.Windows.Media.BrushConverter().ConvertFromString("#EAA300") as System.Windows.Media.SolidColorBrush;
					break;
				default:
					break;
			}
		}

		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			ideaLogger.LogEventInformation(new NavigationClickEvent("OK", "button"));
			this.Close();
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			ideaLogger.LogEventInformation(new NavigationClickEvent("Close", "button"));
			this.Close();
		}

		private void OpenLicense_Click(object sender, RoutedEventArgs e)
		{
			ideaLogger.LogEventInformation(new NavigationClickEvent("OpenLicense", "button"));
			try
			{
				Uri currentAssemblyUri = new Uri(Assembly.GetExecutingAssembly().Location);
				// License.exe is expected in the same directory as the executing assembly.
				string licenseManagerLocation = Path.Combine(Path.GetDirectoryName(currentAssemblyUri.LocalPath), "License.exe");
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.FileName = licenseManagerLocation;
				ideaLogger.LogDebug("Starting process '" + licenseManagerLocation + "'.");
				// Disposing the Process object releases only its handle; the started license
				// manager keeps running.
				using (Process licenseManagerProcess = Process.Start(psi))
				{
                    ideaLogger.LogDebug($"Started process '{licenseManagerLocation}' with id {licenseManagerProcess.Id}.");
				}
				// The dialog closes only when the process started; a start failure is logged and
				// the dialog stays open.
				this.Close();
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("Open License failed with error", ex);
			}
		}

		private void HyperLink_Click(object sender, RoutedEventArgs e)
		{
			ideaLogger.LogEventInformation(new NavigationLinkClickEvent(supportCenterUrl.ToString()));
			try
			{
                // Closes only after the link was handed off; on failure the dialog stays open and
                // the error is logged.
                CommonDialogFuctions.OpenWebWithSupportCenterUrl(supportCenterUrl.ToString());
				this.Close();
            }
			catch (Exception ex)
			{
				ideaLogger.LogWarning($"Failed to open url \"{supportCenterUrl}\" in about dialog: ", ex);
			}
		}
	}
}
