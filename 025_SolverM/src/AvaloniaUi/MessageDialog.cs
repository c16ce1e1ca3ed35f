/*
 * Builds a message window, shows it, and hands back the user's answer as a task. ShowAsync
 * constructs the dialog and may arm a dispatcher timer. It then shows the window modally over a
 * visible owner, or on its own when there is none. Three paths can finish the task: a button
 * click, the timer tick, or the window closing. The _resolved flag lets only the first of these
 * set the result. The static helpers turn the UiButtons choice into buttons, captions, a default
 * and a close answer, turn the UiIcon into a glyph and colour, and FindOwner picks an owner window
 * for callers.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using SolverMc;

namespace SolverM.AvaloniaUi
{
    // Modal box with OK / yes / no / cancel buttons and an optional timeout. The answer comes
    // back as the shared UiResult.
    internal sealed class MessageDialog : Window
    {
        /// <summary>
        /// Its Task is what ShowAsync returns; it is completed either by Resolve or by the Closed
        /// handler, whichever runs first.
        /// </summary>
        private readonly System.Threading.Tasks.TaskCompletionSource<UiResult> _tcs;
        private readonly UiResult _closeResult;
        /// <summary>
        /// Stays null unless ShowAsync was given a timeout; the Closed handler stops it so it
        /// cannot fire after the window is gone.
        /// </summary>
        private DispatcherTimer _timer;
        /// <summary>
        /// Set by the first of click, timeout or close, so the later ones change nothing.
        /// </summary>
        private bool _resolved;

        private MessageDialog(string text, string title, UiButtons buttons, UiIcon icon, UiResult defaultResult)
        {
            // RunContinuationsAsynchronously keeps code awaiting the answer from running inline
            // inside the click, tick or Closed handler that completes the task.
            _tcs = new System.Threading.Tasks.TaskCompletionSource<UiResult>(
                System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);

            Title = title ?? string.Empty;
            SizeToContent = SizeToContent.WidthAndHeight;
            MaxWidth = 720;
            MaxHeight = 560;
            CanResize = false;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ShowInTaskbar = true;
            Topmost = true;
            // Worked out once here, so the Closed handler can answer without looking at the
            // buttons again.
            _closeResult = CloseResultFor(buttons);

            var body = new SelectableTextBlock
            {
                Text = text ?? string.Empty,
                TextWrapping = TextWrapping.Wrap,
                VerticalAlignment = VerticalAlignment.Center,
                MaxWidth = 560
            };
            var glyph = new TextBlock
            {
                Text = GlyphFor(icon),
                FontSize = 28,
                Margin = new Thickness(0, 0, 12, 0),
                VerticalAlignment = VerticalAlignment.Top,
                Foreground = BrushFor(icon)
            };

            var placeholder = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                Spacing = 8,
                Margin = new Thickness(0, 16, 0, 0)
            };
            // Adds one button per answer in ButtonsFor order; for example, YesNoCancel gives Yes,
            // No, Cancel from left to right.
            foreach (UiResult r in ButtonsFor(buttons))
            {
                var b = new Avalonia.Controls.Button { Content = CaptionFor(r), MinWidth = 80, Tag = r };
                UiResult result = r;
                b.Click += (s, e) => Resolve(result);
                // Marks the button that Enter triggers. If the requested default is not among the
                // offered answers, such as No with only OK shown, no button becomes default.
                if (result == EffectiveDefault(buttons, defaultResult))
                {
                    b.IsDefault = true;
                }
                placeholder.Children.Add(b);
            }

            Content = new StackPanel
            {
                Margin = new Thickness(20, 16),
                Children =
                {
                    new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Children = { glyph, new ScrollViewer { Content = body, MaxHeight = 420 } }
                    },
                    placeholder
                }
            };

            // Handles a close that did not come through Resolve, such as the title-bar close; the
            // answer falls back to _closeResult, for example No for YesNo.
            Closed += (s, e) =>
            {
                _timer?.Stop();
                if (!_resolved)
                {
                    _resolved = true;
                    _tcs.TrySetResult(_closeResult);
                }
            };
        }

        private void Resolve(UiResult result)
        {
            if (_resolved)
            {
                return;
            }
            // Set before Close, so the Closed handler that Close raises skips its own fallback
            // answer.
            _resolved = true;
            _tcs.TrySetResult(result);
            Close();
        }

        public static System.Threading.Tasks.Task<UiResult> ShowAsync(
            Window owner, string text, string title,
            UiButtons buttons = UiButtons.Ok, UiIcon icon = UiIcon.None,
            UiResult defaultResult = UiResult.None,
            System.TimeSpan? timeout = null, UiResult onTimeout = UiResult.Ok)
        {
            var dlg = new MessageDialog(text, title, buttons, icon, defaultResult);
            if (timeout.HasValue)
            {
                // Intervals below 1 ms are raised to 1 ms, so TimeSpan.Zero resolves on the first
                // tick after about 1 ms.
                dlg._timer = new DispatcherTimer { Interval = timeout.Value < System.TimeSpan.FromMilliseconds(1)
                    ? System.TimeSpan.FromMilliseconds(1) : timeout.Value };
                dlg._timer.Tick += (s, e) =>
                {
                    dlg._timer.Stop();
                    // The timer is stopped first so it resolves only once. An onTimeout of None is
                    // reported as Timeout instead.
                    dlg.Resolve(onTimeout == UiResult.None ? UiResult.Timeout : onTimeout);
                };
                dlg._timer.Start();
            }

            // A modal show needs a visible owner; otherwise the window is shown modeless and
            // brought to the front. In both cases the answer arrives through _tcs, not through
            // ShowDialog's own task.
            if (owner != null && owner.IsVisible)
            {
                dlg.ShowDialog(owner);
            }
            else
            {
                dlg.Show();
                dlg.Activate();
            }
            return dlg._tcs.Task;
        }

        //Best owner available right now: an active visible window if there is one, else a visible
        //window that is not another message dialog.
        public static Window FindOwner()
        {
            // Without a classic desktop lifetime there is no window list, so no owner.
            if (!(Avalonia.Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime cl))
            {
                return null;
            }
            Window fallback = null;
            foreach (Window w in cl.Windows)
            {
                // Skipping message dialogs keeps a new dialog from being owned by another message
                // box.
                if (w is MessageDialog)
                {
                    continue;
                }
                if (w.IsActive && w.IsVisible)
                {
                    return w;
                }
                if (w.IsVisible)
                {
                    // Keeps the last visible window in list order; it is used only if no window is
                    // active.
                    fallback = w;
                }
            }
            return fallback;
        }

        private static UiResult[] ButtonsFor(UiButtons b)
        {
            switch (b)
            {
                case UiButtons.OkCancel: return new[] { UiResult.Ok, UiResult.Cancel };
                case UiButtons.YesNo: return new[] { UiResult.Yes, UiResult.No };
                case UiButtons.YesNoCancel: return new[] { UiResult.Yes, UiResult.No, UiResult.Cancel };
                // Ok, and any other value, offers a single OK button.
                default: return new[] { UiResult.Ok };
            }
        }

        //The answer when the user closes the window instead of clicking a button.
        private static UiResult CloseResultFor(UiButtons b)
        {
            switch (b)
            {
                case UiButtons.OkCancel:
                case UiButtons.YesNoCancel: return UiResult.Cancel;
                case UiButtons.YesNo: return UiResult.No;
                // With only an OK button, closing the window counts as OK.
                default: return UiResult.Ok;
            }
        }

        //An explicit non-zero DefaultResult wins; otherwise yes/no prompts default to yes, the rest
        //default to the first offered answer.
        private static UiResult EffectiveDefault(UiButtons b, UiResult requested)
        {
            if (requested != UiResult.None)
            {
                return requested;
            }
            return b == UiButtons.YesNo || b == UiButtons.YesNoCancel ? UiResult.Yes : UiResult.Ok;
        }

        private static string CaptionFor(UiResult r)
        {
            switch (r)
            {
                case UiResult.Cancel: return "Cancel";
                case UiResult.Yes: return "Yes";
                case UiResult.No: return "No";
                // Ok and any unlisted result are labelled OK.
                default: return "OK";
            }
        }

        private static string GlyphFor(UiIcon i)
        {
            switch (i)
            {
                case UiIcon.Info: return "ℹ";
                case UiIcon.Warning: return "⚠";
                case UiIcon.Error: return "✖";
                case UiIcon.Question: return "?";
                // None shows no glyph, though the empty block still keeps its right margin.
                default: return string.Empty;
            }
        }

        private static IBrush BrushFor(UiIcon i)
        {
            switch (i)
            {
                case UiIcon.Warning: return Brushes.DarkOrange;
                case UiIcon.Error: return Brushes.Firebrick;
                case UiIcon.Question: return Brushes.SteelBlue;
                // Info and None also fall through to this colour.
                default: return Brushes.SteelBlue;
            }
        }
    }
}
