/*
 * Shows a modal thickness dialog whose view model gets a title and a fixed rounding mode. OK and
 * Cancel close it with true or the default result.
 */
using GALVENO.ApplicationSettings.PreDesign;
using MahApps.Metro.Controls;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using System.Windows;

namespace PrideZa.ConnectionSharedSettings.UI.Views
{
    /// <summary>
    /// Interaction logic for ThicknessDialog.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
    public partial class ThicknessDialog : MetroWindow
    {

        public ThicknessDialog(string title)
        {
            InitializeComponent();
            // The rounding mode is fixed to PreferredRounding.ByMetricNumberMask2Decimal. No field
            // keeps the view model, so code outside reaches it only through DataContext.
            ThicknessDialogViewModel prop = new ThicknessDialogViewModel(title, PreferredRounding.ByMetricNumberMask2Decimal);
            this.DataContext = prop;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // The caller sees true from ShowDialog only when OK was pressed.
            this.DialogResult = true;
            this.Close();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false.
            this.Close();
        }
    }
}
