/*
 * Shows message dialogs through MessageDialog, marshalling each one onto the Avalonia UI thread
 * with the owner window looked up at call time. The synchronous methods all go through ShowCore,
 * which blocks for the user's answer only when called off the UI thread. ShowAsync instead returns
 * the dialog's task without blocking.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using SolverMc;

namespace SolverM.AvaloniaUi
{
    public sealed class AvaloniaUiService : IUiService
    {
        /// <summary>
        /// Always offers a single OK button, and the returned result is discarded.
        /// </summary>
        public void Notify(string text, string title = null, UiIcon icon = UiIcon.Information)
            => ShowCore(text, title, UiButtons.Ok, icon, UiResult.None, null, UiResult.Ok);

        public UiResult Show(string text, string title, UiButtons buttons = UiButtons.Ok,
                             UiIcon icon = UiIcon.None, UiResult defaultResult = UiResult.None)
            => ShowCore(text, title, buttons, icon, defaultResult, null, UiResult.Ok);

        /// <summary>
        /// Passes no defaultResult, so when called on the UI thread this overload returns
        /// DefaultFor(buttons) rather than onTimeout.
        /// </summary>
        public UiResult Show(string text, string title, UiButtons buttons, UiIcon icon,
                             TimeSpan timeout, UiResult onTimeout = UiResult.Ok)
            => ShowCore(text, title, buttons, icon, UiResult.None, timeout, onTimeout);

        public Task<UiResult> ShowAsync(string text, string title, UiButtons buttons = UiButtons.Ok,
                                        UiIcon icon = UiIcon.None, UiResult defaultResult = UiResult.None)
            => Dispatcher.UIThread.InvokeAsync(() =>
                   MessageDialog.ShowAsync(MessageDialog.FindOwner(), text, title, buttons, icon, defaultResult,
                                           null, UiResult.Ok));

        private static UiResult ShowCore(string text, string title, UiButtons buttons, UiIcon icon,
                                         UiResult defaultResult, TimeSpan? timeout, UiResult onTimeout)
        {
            if (Dispatcher.UIThread.CheckAccess())
            {
                // Na UI vlákně se na dialog synchronně čekat nesmí — zobrazí se bez čekání
                // a vrací se výchozí výsledek.
                _ = MessageDialog.ShowAsync(MessageDialog.FindOwner(), text, title, buttons, icon,
                                            defaultResult, timeout, onTimeout);
                // Example: YesNoCancel with defaultResult None returns Abort immediately, whatever
                // the user later clicks.
                return defaultResult == UiResult.None ? DefaultFor(buttons) : defaultResult;
            }
            // Mimo UI vlákno se na odpověď čeká; při chybě dialogu se vrací timeout/default.
            try
            {
                // GetResult blocks the calling thread until the dialog task completes; an
                // exception from it lands in the catch below.
                return Dispatcher.UIThread.InvokeAsync(() =>
                    MessageDialog.ShowAsync(MessageDialog.FindOwner(), text, title, buttons, icon,
                                            defaultResult, timeout, onTimeout)).GetAwaiter().GetResult();
            }
            catch
            {
                // A supplied timeout takes precedence, so onTimeout wins over both defaultResult
                // and DefaultFor.
                if (timeout.HasValue) return onTimeout;
                return defaultResult != UiResult.None ? defaultResult : DefaultFor(buttons);
            }
        }

        /// <summary>Výchozí výsledek bez explicitního defaultResult: AbortRetryIgnore a YesNoCancel -> Abort,
        /// jinak OK.</summary>
        private static UiResult DefaultFor(UiButtons buttons)
            => buttons == UiButtons.AbortRetryIgnore || buttons == UiButtons.YesNoCancel ? UiResult.Abort : UiResult.Ok;
    }
}
