/*
 * Lets Ctrl+Shift+D, pressed inside the grid, toggle the export view model's development mode.
 */
using DraneNia.SafExchange.Core.Implementation.ViewModels.Export;
using System.Windows.Input;

namespace DraneNia.SafExchange.Wpf.Views.Export
{
    public partial class SafFileExportView
    {
        public SafFileExportView()
        {
            this.InitializeComponent();
        }

        private void Grid_KeyDown(object sender, System.Windows.Input.KeyEventArgs keyEventArgs)
        {
            // The modifiers are masked to Control and Shift, so Alt may also be held. A
            // DataContext other than SafFileExportViewModel is ignored.
            if (keyEventArgs.Key == Key.D && (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                if (this.DataContext is SafFileExportViewModel viewModel)
                {
                    viewModel.IsDevelopmentMode = !viewModel.IsDevelopmentMode;
                }
            }
        }
    }
}
