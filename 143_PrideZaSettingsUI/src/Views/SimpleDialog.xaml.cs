/*
 * Modal window that shows a list of strings through a SimpleDialogViewModel built from the data
 * and given the title. OK sets DialogResult true and closes. Cancel closes without it, so
 * ShowDialog returns false.
 */
using PrideZa.SettingsUI.ViewModels;
using MahApps.Metro.Controls;
using System.Collections.Generic;
using System.Windows;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for SimpleDialog.xaml
    /// </summary>
    public partial class SimpleDialog : MetroWindow
    {
        public SimpleDialog(string title, IList<string> data)
        {
            InitializeComponent();

            SimpleDialogViewModel vm = new SimpleDialogViewModel(data);
            vm.Title = title;
            DataContext = vm;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
