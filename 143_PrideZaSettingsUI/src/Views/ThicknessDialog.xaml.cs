/*
 * Modal window for entering a thickness. It binds to a ThicknessDialogViewModel built from the
 * given title with PreferredRounding.r1e1. OK sets DialogResult true and closes. Cancel closes
 * without it, so ShowDialog returns false.
 */
using GALVENO.ApplicationSettings.PreDesign;
using PrideZa.SettingsUI.ViewModels;
using MahApps.Metro.Controls;
using System.Windows;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for ThicknessDialog.xaml
    /// </summary>
    public partial class ThicknessDialog : MetroWindow
    {
        public ThicknessDialog(string title)
        {
            InitializeComponent();

            ThicknessDialogViewModel vm = new ThicknessDialogViewModel(title, PreferredRounding.r1e1);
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
