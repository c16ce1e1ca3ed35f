using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.AppErrorHandler.Entities;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PrideZa.AppErrorHandler.Services
{
    /// <summary>
    /// Provides functionality to show MessageBoxes.
    /// </summary>
    public class MessageBoxService : IErrorHandlerMessageBoxService
    {
        #region Fields
        /// <summary>
        /// Default logger for this class.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.msgbox.svc", LoggerCreationOptions.InitializePushedProperties);

        #endregion

        #region Static properties

        /// <summary>
        /// Gets or sets owner of the modal pop ups. These pop ups are not related to the reporting functionality, e.g. support center information.
        /// </summary>
        public static ContentControl DefaultOwner { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Displays an async MessageBox that provides Cloud Troubleshooting Service queried information.
        /// </summary>
        /// <param name="title">Title of the window.</param>
        /// <param name="message">Message to be displayed.</param>
        /// <param name="design"><see cref="MessageDesigns"/> to be used by the message visual.</param>
        /// <param name="troubleShootingServiceQueryTask"><see cref="Task"/> querying Cloud Troubleshooting Service.</param>
        /// <param name="owner">Reporting part that wants to display a message box. <c>Null</c> <see cref="DefaultOwner"/> if you want no specific owner _and_ <see cref="DefaultOwner"/> is set.</param>
        /// <param name="reportedExceptionType">Exception type that is being reported.</param>
        /// <param name="showDialogUnderInvisibleWindow">Wrap dialog with invisible window</param>
        public async Task ShowMessageBoxErrorDialogAsync(string title, string message, MessageDesigns design, Task<TroubleshootingReturnEntity> troubleShootingServiceQueryTask, ContentControl owner, string reportedExceptionType, bool showDialogUnderInvisibleWindow)
        {
            // WPF windows must be created on the dispatcher thread, so construction and showing
            // are marshalled there.
            await InvokeOnCurrentApplicationDispatcherAsync(async () =>
            {
                ideaLogger.LogDebug("Initializing MessageBox");
                var ideaMessageBox = new IdeaMessageBox(owner, DefaultOwner, title, message, design, false, troubleShootingServiceQueryTask);
                // Show is non-modal. The returned task waits on the box's own close signal, which
                // lets the query task keep updating the open dialog.
                await ShowInternal(ideaMessageBox, reportedExceptionType, showDialogUnderInvisibleWindow, () => ideaMessageBox.WaitForDialogToClose());
            });
        }

        /// <summary>
        /// Displays an async MessageBox that provides Support Center service queried information.
        /// </summary>
        /// <param name="title">Title of the window.</param>
        /// <param name="message">Message to be displayed.</param>
        /// <param name="supportCenterUrlTask"><see cref="Task"/> querying the URL of the related Support Center page.</param>
        /// <param name="showLicenseButton">If it is true, the license button for displaying license dialog will be added to the pop-up window>.</param>
        /// <param name="design"><see cref="MessageDesigns"/> to be used by the message visual.</param>
        /// <param name="owner">Reporting part that wants to display a message box. <c>Null</c> <see cref="DefaultOwner"/> if you want no specific owner _and_ <see cref="DefaultOwner"/> is set.</param>
        /// <param name="reportedExceptionType">Exception type that is being reported.</param>
        /// <param name="showDialogUnderInvisibleWindow">Wrap dialog with invisible window</param>
        public async Task ShowSupportCenterErrorDialog(string title, string message, Task<string> supportCenterUrlTask, bool showLicenseButton, MessageDesigns design, ContentControl owner, string reportedExceptionType, bool showDialogUnderInvisibleWindow)
        {
            await InvokeOnCurrentApplicationDispatcherAsync(async () =>
            {
                ideaLogger.LogDebug("Initializing Support Center MessageBox");
                var suppportCenterMessageBox = new SupportCenterMessageBox(owner, DefaultOwner, title, message, supportCenterUrlTask, showLicenseButton, design);
                await ShowInternal(suppportCenterMessageBox, reportedExceptionType, showDialogUnderInvisibleWindow, () => suppportCenterMessageBox.WaitForDialogToClose());
            });
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Method that will run the passed MessageBox window and waits it to be finished.
        /// </summary>
        /// <param name="messageBox">MessageBox that will be run.</param>
        /// <param name="reportedExceptionType">Exception type that is being reported.</param>
        /// <param name="showDialogUnderInvisibleWindow">Wrap dialog with invisible window</param>
        /// <param name="waitForClose">Wait for close</param>
        [ExcludeFromCodeCoverage]
        private async Task ShowInternal(Window messageBox, string reportedExceptionType, bool showDialogUnderInvisibleWindow, Func<Task> waitForClose)
        {
            try
            {
                using (ideaLogger.LogModalDialogScreenViewInformation($"Error_{reportedExceptionType}"))
                {
                    if (showDialogUnderInvisibleWindow)
                    {
                        // The helper is disposed right after Show returns, not after the dialog
                        // closes.
                        using (new InvisibleWpfWindowHelper())
                        {
                            ideaLogger.LogDebug("Showing message box under invisible WPF window");
                            messageBox.Show();
                        }
                    }
                    else
                    {
                        ideaLogger.LogDebug("Showing message box");
                        messageBox.Show();
                    }

                    ideaLogger.LogDebug("Waiting for the message box to close");
                    await waitForClose();
                    ideaLogger.LogDebug("Message box was closed");
                }
            }
            catch (Win32Exception e)
            {
                ideaLogger.LogInformation("An error occurred while showing the message box", e);
            }
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Invokes a given <paramref name="jobAsync"/> on the current application's UI thread if there is some.
        /// </summary>
        /// <param name="jobAsync">Job to be exceuted on the UI thread.</param>
        private async Task InvokeOnCurrentApplicationDispatcherAsync(Func<Task> jobAsync)
        {
            // Without a WPF application, such as in a console or test host, no dialog is shown and
            // the call completes normally.
            if (Application.Current != null && Application.Current.Dispatcher != null)
            {
                // On the UI thread the job is awaited directly. Using BeginInvoke here would only
                // queue the job behind the caller.
                if (Application.Current.Dispatcher.CheckAccess())
                {
                    ideaLogger.LogTrace("Running job {MethodName} in the current thread (UI thread)", jobAsync.Method.Name);
                    await jobAsync();
                    ideaLogger.LogTrace("Returned from job {MethodName}", jobAsync.Method.Name);
                }
                else
                {
                    ideaLogger.LogTrace("Running job {MethodName} on the current application's dispatcher", jobAsync.Method.Name);
                    // BeginInvoke with an async lambda does not return the job's completion, so
                    // the TaskCompletionSource relays its result or exception back to the awaiting
                    // thread.
                    var tcs = new TaskCompletionSource<bool>();
                    Application.Current.Dispatcher.BeginInvoke(new Action(async () =>
                    {
                        try
                        {
                            await jobAsync();
                            tcs.SetResult(true);
                        }
                        catch (Exception e)
                        {
                            tcs.SetException(e);
                        }
                    }));
                    await tcs.Task;
                    ideaLogger.LogTrace("Returned from job {MethodName}", jobAsync.Method.Name);
                }
            }
            else
            {
                ideaLogger.LogInformation("There is no current application, skipping showing the dialog");
            }
        }

        #endregion
    }
}
