/*
 * Code-behind for a settings panel whose text boxes commit on Enter. Pressing Enter clears
 * keyboard focus, then walks up the logical parents to the first focusable element and gives it
 * logical focus within the text box's focus scope.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for CommonSettingsView.xaml
    /// </summary>
    public partial class CommonSettingsView : UserControl
    {
        public CommonSettingsView()
        {
            InitializeComponent();
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                TextBox tb = sender as TextBox;
                Keyboard.ClearFocus();

                FrameworkElement parent = tb.Parent as FrameworkElement;
                // If no ancestor is focusable, parent ends as null and the scope's focused element
                // is set to null.
                while (parent != null && parent.Focusable == false)
                {
                    parent = parent.Parent as FrameworkElement;
                }

                System.Windows.Input.FocusManager.SetFocusedElement(FocusManager.GetFocusScope(tb), parent as IInputElement);
            }
        }
    }
}
