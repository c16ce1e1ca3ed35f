using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GALVENO.UI.Common
{
        public class ClickSelectTextBox : TextBox
        {
                public ClickSelectTextBox()
                {
                        // Select the text if the text box is focused by clicking mouse button;
                        // Click will set the focus on wpf textbox, but not using mouse button it will not select the text (we need to click the text again to select it)
                        // PreviewMouseLeftButtonDown must be catch before click event

                        this.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(SelectivelyIgnoreMouseButton), true);
                        // Registered with handledEventsToo so selection still happens when other
                        // handlers marked the event handled.
                        this.AddHandler(GotKeyboardFocusEvent, new RoutedEventHandler(SelectAllText), true);
                        this.AddHandler(MouseDoubleClickEvent, new RoutedEventHandler(SelectAllText), true);
                }

                /// <summary>
                /// Runs in the tunnelling phase, before the text box moves the caret, so a first
                /// click can take focus without the caret placement clearing the selection.
                /// </summary>
                private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
                {
                        // Find the TextBox
                        DependencyObject parent = e.OriginalSource as UIElement;
                        // The click may hit an inner element of the template, so walk up the
                        // visual tree to the owning TextBox.
                        while (parent != null && !(parent is TextBox))
                                parent = VisualTreeHelper.GetParent(parent);

                        if (parent != null)
                        {
                                var textBox = (TextBox)parent;
                                if (!textBox.IsKeyboardFocusWithin)
                                {
                                        // If the text box is not yet focused, give it the focus and stop further processing of this click event.
                                        textBox.Focus();
                                        // Only the focusing click is swallowed; later clicks on an
                                        // already focused box place the caret as usual.
                                        e.Handled = true;
                                }
                        }
                }

                private static void SelectAllText(object sender, RoutedEventArgs e)
                {
                        var textBox = e.OriginalSource as TextBox;
                        if (textBox != null)
                                textBox.SelectAll();
                }
        }
}
