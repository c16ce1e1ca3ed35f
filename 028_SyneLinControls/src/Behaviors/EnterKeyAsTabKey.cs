/*
 * Lets the Enter key act like Tab. When the attached property becomes true on a FrameworkElement,
 * its PreviewKeyDown is hooked so that Enter moves keyboard focus to the next element. When it
 * becomes false, the handler is unhooked again.
 */
namespace SyneLin.Controls.Behaviors
{
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Attached property that makes the Enter key move focus to the next element like Tab
    /// </summary>
    public class EnterKeyAsTabKey
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached(
                "IsEnabled",
                typeof(bool),
                typeof(EnterKeyAsTabKey),
                new UIPropertyMetadata(false, IsEnabledChanged));

        private static void IsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ue = d as FrameworkElement;

            // Targets that are not FrameworkElements accept the value but get no key handling.
            if (ue == null)
            {
                return;
            }

            // The callback runs only when the value actually changes, so the static handler is
            // added once per true and removed on false.
            if ((bool)e.NewValue)
            {
                ue.PreviewKeyDown += ue_PreviewKeyDown;
            }
            else
            {
                ue.PreviewKeyDown -= ue_PreviewKeyDown;
            }
        }

        // Change key to tab
        private static void ue_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown tunnels, so OriginalSource is the focused descendant rather than the
            // element carrying the property; focus moves on from that descendant.
            var elementWithFocus = e.OriginalSource as FrameworkElement;

            if (e.Key == Key.Enter)
            {
                // Marking Enter handled keeps it from reaching the focused control, so a TextBox,
                // for example, gets no Enter keystroke.
                e.Handled = true;
                elementWithFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }
    }
}
