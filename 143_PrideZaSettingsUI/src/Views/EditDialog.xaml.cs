/*
 * Modal window that hosts a supplied editor control under a title. OK closes with DialogResult
 * true only when the editor's DataContext is not an IEditorViewModel or reports itself valid.
 * Otherwise an error message is shown and the window stays open. Cancel closes without setting
 * DialogResult, so ShowDialog returns false.
 */
using MahApps.Metro.Controls;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for EditDialog.xaml
    /// </summary>
    public partial class EditDialog : MetroWindow
    {
        public EditDialog(Control editor, string title)
        {
            InitializeComponent();

            this.Title = title;

            myEditor.Content = editor;

            // Owner is the first open SettingsView, or null when none is open.
            this.Owner = Application.Current.Windows.OfType<SettingsView>().FirstOrDefault();
        }

        void OK_Click(object sender, RoutedEventArgs e)
        {
            if (this.myEditor != null)
            {
                Control editorControl = this.myEditor.Content as Control;
                if (editorControl != null)
                {
                    var viewModel = editorControl.DataContext as ViewModels.Tables.IEditorViewModel;
                    // A DataContext of any other type skips validation and lets OK through.
                    if (viewModel != null && !viewModel.IsValid)
                    {
                        SyneLin.Controls.MessageDialog.Error(Properties.Resources.TableEditorDataError);
                        return;
                    }
                }
            }

            DialogResult = true;
            Close();
        }

        void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
