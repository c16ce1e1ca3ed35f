/*
 * Modal window that asks for one line of text and exposes it through Result after OK.
 */
using MahApps.Metro.Controls;
using System.Windows;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for InputDialog.xaml
    /// </summary>
    public partial class InputDialog : MetroWindow
    {
        public InputDialog(string title)
        {
            InitializeComponent();
            this.Title = title;
        }

        public string Result
        {
            get;
            private set;
        }

        void OK_Click(object sender, RoutedEventArgs e)
        {
            // Result is stored before DialogResult, because assigning DialogResult closes a window
            // shown with ShowDialog. After Cancel, Result keeps its previous value.
            this.Result = this.Input.Text;
            this.DialogResult = true;
        }

        void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        
        /// <summary>
        /// Focus moves to the input box once the window has loaded, so typing can start at once.
        /// </summary>
        void MetroWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Input.Focus();
        }
	}
}
