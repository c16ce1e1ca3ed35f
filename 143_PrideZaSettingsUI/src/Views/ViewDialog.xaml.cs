/*
 * Window that shows a supplied control under a title and is owned by the first open SettingsView,
 * if any. OK simply closes it, without setting DialogResult or checking the content.
 */
using MahApps.Metro.Controls;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for ViewDialog.xaml
    /// </summary>
    public partial class ViewDialog : MetroWindow
    {
        public ViewDialog(Control editor, string title)
        {
            InitializeComponent();

            this.Title = title;

            myEditor.Content = editor;

            this.Owner = Application.Current.Windows.OfType<SettingsView>().FirstOrDefault();
        }

        void OK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
