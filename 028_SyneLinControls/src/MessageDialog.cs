/*
 * Wraps a ControlMessage window as a message box. The constructors build the window and choose its
 * owner, Show displays it modally, and the static helpers build, show and report back in one call.
 * When the window raises its own OnResult event, Control_OnResult copies the window's result,
 * input text and combo selection into MessageDialogArgs and raises this class's OnResult for
 * callers. A static flag lets only one modal Show from this class run at a time. Owner lookup goes
 * from an explicit owner to DefaultOwner, then a visible splash window of a known type, then the
 * application's main window.
 */
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;

namespace SyneLin.Controls
{
    public class MessageDialog : IMessageBoxViewService
    {
        private static readonly PrideZa.Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("synelin.controls.messagedialog");

        private ControlMessage myWindow;

        /// <summary>
        /// Shared by all dialogs. ConfigureWindow uses it directly only when it is a Window that is
        /// currently active; otherwise the owner search runs.
        /// </summary>
        public static ContentControl DefaultOwner { get; set; }

        /// <summary>
        /// Raised by Control_OnResult with the collected dialog state, so callers must subscribe
        /// before calling Show.
        /// </summary>
        public event MessageDialogEventFuncs OnResult;

        public object ComboSelectedItem { get => myWindow.ComboSelectedItem; set => myWindow.ComboSelectedItem = value; }

        public System.Collections.Generic.IEnumerable<object> ComboItemsSource { get => myWindow.ComboItemsSource; set => myWindow.ComboItemsSource = value; }
        public string InputText { get => myWindow.InputText; set => myWindow.InputText = value; }
        public MessageInputType InputType { get => myWindow.InputType; set => myWindow.InputType = value; }

        public Dispatcher MyDispatcher => myWindow.Dispatcher;

        /// <summary>
        /// Shared across all instances. While one dialog is inside Show, further Show calls return
        /// at once without displaying anything, and their OnResult is never raised.
        /// </summary>
        private static bool DialogDisplayed { get; set; } = false;

        public MessageDialog(string title, string text, MessageDesign design = MessageDesign.Info, MessageButtons buttons = MessageButtons.OK, ContentControl owner = null)
        {
            ControlMessage c = new ControlMessage(text, null, design, buttons);
            ConfigureWindow(c, title, owner);
        }

        public MessageDialog(string title, string text, Exception details, MessageDesign design = MessageDesign.Info, MessageButtons buttons = MessageButtons.OK, ContentControl owner = null)
        {
            // The exception's inner chain is flattened into one string, which the window receives
            // as its details text.
            string stackTrace = details.GetNonAggregatedException().GetAllInnerExceptionsIntoString();
            ControlMessage c = new ControlMessage(text, stackTrace, design, buttons);
            ConfigureWindow(c, title, owner);
        }

        /// <summary>
        /// Scans the open windows for a splash window matched by its full type name string, so no
        /// reference to that type is needed. A visible match is returned, while the first match
        /// found hidden ends the scan and falls through to MainWindow. Without a running
        /// Application the result is null.
        /// </summary>
        public System.Windows.Window TryToFindOwnerWindow()
        {
            if (System.Windows.Application.Current != null)
            {
                string typeFullName = "SyneLin.ImportUI.ProgressSplashWindow";

                foreach (var item in System.Windows.Application.Current.Windows)
                {
                    if (item is System.Windows.Window && item.GetType().ToString() == typeFullName)
                    {
                        if (((System.Windows.Window)item).IsVisible)
                        {
                            return item as System.Windows.Window;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                return (System.Windows.Application.Current.MainWindow as System.Windows.Window);
            }

            return null;
        }

        public string Message { get => myWindow.Message; set => myWindow.Message = value; }

        /// <summary>
        /// Ignores results from a window that is not loaded. An already set DialogResult is only
        /// logged, and processing continues.
        /// </summary>
        public void Control_OnResult(object sender, EventArgs e)
        {
            if (myWindow == null || !myWindow.IsLoaded)
            {
                ideaLogger.LogDebug("Dialog is null or not loaded.");
                return;
            }

            if (myWindow.DialogResult != null)
            {
                ideaLogger.LogDebug($"DialogResult is already set: {myWindow.DialogResult}");
            }

            try
            {
                if (OnResult != null)
                {
                    MessageDialogArgs a = new MessageDialogArgs();
                    a.ComboSelectedItem = myWindow.ComboSelectedItem;
                    a.Result = myWindow.IsResult;
                    a.InputType = myWindow.InputType;
                    a.InputText = myWindow.InputText;


                    // A null IsResult becomes false here, while listeners still receive the
                    // nullable value in a.Result. The window is hidden before the listeners run.
                    myWindow.DialogResult = myWindow.IsResult.GetValueOrDefault();
                    myWindow.Visibility = System.Windows.Visibility.Hidden;

                    OnResult(myWindow, a);

                    // The window is closed only when ClosingByButtons is set.
                    if (myWindow.ClosingByButtons)
                    {
                        myWindow.Close();
                    }
                }
                else
                {
                    // With no listener, the result is always false.
                    myWindow.DialogResult = false;

                    if (myWindow.ClosingByButtons)
                    {
                        myWindow.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from setting DialogResult or from listeners, including caller
                // callbacks, end here. They are logged together with the window's state and not
                // rethrown.
                ideaLogger.LogDebug($"DialogResult: {myWindow?.DialogResult}, IsLoaded: {myWindow?.IsLoaded}, IsActive: {myWindow?.IsActive}, Visibility: {myWindow?.Visibility}");
                ideaLogger.LogWarning("Unable to set DialogResult", ex);
            }
        }

        /// <summary>
        /// Blocks until the modal window closes.
        /// </summary>
        public void Show()
        {
            if (DialogDisplayed) return;
            
            DialogDisplayed = true;

            if (myWindow.Owner == null)
            {
                // A DefaultOwner that is not a Window is ignored in favour of the owner search.
                myWindow.Owner = (DefaultOwner as System.Windows.Window) ?? TryToFindOwnerWindow();
            }

            try
            {
                myWindow.ShowDialog();
            }
            finally
            {
                // Runs once the modal loop ends or fails, which releases the shared guard for the
                // next dialog.
                DialogDisplayed = false;
            }
        }

        /// <summary>
        /// Shows the window non-modally and skips the DialogDisplayed guard; the caller ends it
        /// with Close.
        /// </summary>
        public void Wait()
        {
            myWindow.Show();
        }
        public void Close()
        {
            myWindow.Close();
        }

        private void OnMessageWndClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            myWindow.OnResult -= new System.EventHandler(Control_OnResult);
        }

        /// <summary>
        /// Owner rules: an explicit owner is cast to Window. Otherwise, an active Window held by
        /// DefaultOwner is used, and failing that, the owner search runs. The window is centred on
        /// its owner when one was found and on the screen when not.
        /// </summary>
        private void ConfigureWindow(ControlMessage controlMessage, string title, ContentControl owner)
        {
            myWindow = controlMessage;

            // A null title gets a fixed default.
            myWindow.Title = title ?? "PrideZa";
            // The window's own result event is routed through Control_OnResult, which raises this
            // class's OnResult.
            myWindow.OnResult += new System.EventHandler(Control_OnResult);

            if (owner != null)
            {
                // The owner must be a Window; any other ContentControl makes this cast throw
                // InvalidCastException.
                myWindow.Owner = (System.Windows.Window)owner;
            }
            else if (DefaultOwner != null)
            {

                if (!(DefaultOwner is System.Windows.Window window) || window.IsActive == false)
                {
                    myWindow.Owner = TryToFindOwnerWindow();
                    myWindow.WindowStartupLocation = myWindow.Owner == null ? System.Windows.WindowStartupLocation.CenterScreen : System.Windows.WindowStartupLocation.CenterOwner;
                    return;
                }
                else
                {
                    myWindow.Owner = (System.Windows.Window)DefaultOwner;
                }
            }
            else
            {
                myWindow.Owner  = TryToFindOwnerWindow();
            }

            myWindow.WindowStartupLocation = myWindow.Owner == null ? System.Windows.WindowStartupLocation.CenterScreen : System.Windows.WindowStartupLocation.CenterOwner;
        }

        /// <summary>
        /// Each static helper builds a dialog with a resource title, wraps the optional callback so
        /// it ignores the dialog's result, and shows the dialog modally. The callback runs only if
        /// OnResult is raised.
        /// </summary>
        public static void Error(string message, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.err, message, null, MessageDesign.Error);
            if (callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        public static void ErrorWithDetails(string userFriendlyError, Exception detailsOfTheError, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.err, userFriendlyError, detailsOfTheError, MessageDesign.Error, MessageButtons.OK_Details);
            if (callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        public static void Warning(string message, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.war, message, null, MessageDesign.Warning);
            if(callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        public static void WarningWithDetails(string userFriendlyWarning, Exception detailsOfTheWarning, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.war, userFriendlyWarning, detailsOfTheWarning, MessageDesign.Warning, MessageButtons.OK_Details);
            if (callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        public static void Info(string message, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.info, message, null, MessageDesign.Info);
            if (callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        public static void Help(string message, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.help, message, null, MessageDesign.Help);
            if (callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        /// <summary>
        /// Uses the same design as Help; only the title resource differs.
        /// </summary>
        public static void Confirm(string message, Action callback = null)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.conf, message, null, MessageDesign.Help);
            if (callback != null)
                m.OnResult += (object sender, MessageDialogArgs arg) => { callback(); };
            m.Show();
        }

        /// <summary>
        /// Shown non-modally with no buttons, so the caller must keep the returned dialog and close
        /// it.
        /// </summary>
        public static MessageDialog Wait(string message)
        {
            var m = new MessageDialog(SyneLin.Controls.Properties.Resources.wait, message, null, MessageDesign.Wait, MessageButtons.Nothing);
            m.Wait();
            return m;
        }

        /// <summary>
        /// Marshals creation and display to the UI thread, and the calling thread waits until the
        /// dialog closes.
        /// </summary>
        public static void MessageTreadSafe(string caption, string txt, MessageDesign design = MessageDesign.Info)
        {
            ActionTreadSafe(() =>
            {
                var m = new MessageDialog(caption, txt, null, design);
                m.Show();
            });
        }

        /// <summary>
        /// Executes callback on UI thread
        /// </summary>
        /// <param name="callback"></param>
        public static void ActionTreadSafe(Action callback)
        {
            // Without a running Application, the callback is dropped. Invoke is synchronous, so
            // the caller blocks until the callback returns.
            if(System.Windows.Application.Current != null)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() => { callback(); }));
            }     
        }

        /// <summary>
        /// The callback receives the dialog's nullable result unchanged. A null callback is
        /// accepted and simply skipped when the result arrives.
        /// </summary>
        public static void YesNo(string title, string message, MessageDesign design, Action<bool?> callback)
        {
            MessageDialog m = new MessageDialog(title, message, null, design, MessageButtons.Yes_No);
            m.OnResult += new MessageDialogEventFuncs((object sender, MessageDialogArgs arg) =>
            {
                if (callback != null)
                {
                    callback(arg.Result);
                }
            });
            
            m.Show();
        }

        public static void OKCancel(string title, string message, MessageDesign design, Action<bool?> callback)
        {
            MessageDialog m = new MessageDialog(title, message, null, design, MessageButtons.OK_Cancel);
            m.OnResult += new MessageDialogEventFuncs((object sender, MessageDialogArgs arg) =>
            {
                if (callback != null)
                {
                    callback(arg.Result);
                }
            });

            m.Show();
        }

        public static void YesNoCancel(string title, string message, MessageDesign design, Action<bool?> callback)
        {
            MessageDialog m = new MessageDialog(title, message, null, design, MessageButtons.Yes_No_Cancel);
            m.OnResult += new MessageDialogEventFuncs((object sender, MessageDialogArgs arg) =>
            {
                if (callback != null)
                {
                    callback(arg.Result);
                }
            });

            m.Show();
        }

        /// <summary>
        /// Shows the dialog on the UI thread through InvokeAsync. The returned task completes only
        /// when OnResult sets the completion source. In the log, null is reported as Cancel, true
        /// as Yes and false as No.
        /// </summary>
        public static async Task<bool?> YesNoCancelAsync(string title, string message, MessageDesign design)
        {
            ideaLogger.LogDebug("YesNoCancelAsync: Showing dialog '{Title}', '{Message}', {Design}", title, message, design);
            var taskCompletionSource = new TaskCompletionSource<bool?>();

            MessageDialog m = new MessageDialog(title, message, null, design, MessageButtons.Yes_No_Cancel);
            m.OnResult += (object sender, MessageDialogArgs arg) =>
            {
                ideaLogger.LogTrace("YesNoCancelAsync: dialog has completed with result {Result}", arg.Result.HasValue ? arg.Result.Value ? "Yes" : "No" : "Cancel");
                taskCompletionSource.SetResult(arg.Result);
            };

            await System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
            {
                m.Show();
            });

            ideaLogger.LogTrace("YesNoCancelAsync: waiting for the dialog has completed.");
            // If OnResult fired while the modal dialog was shown, this await completes at once.
            bool? result = await taskCompletionSource.Task;

            ideaLogger.LogDebug("YesNoCancelAsync: user selected {Result}", result.HasValue ? result.Value ? "Yes" : "No" : "Cancel");
            return result;
        }
    }
}
