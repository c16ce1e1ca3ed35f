/*
 * Opens a modal tool window that hosts a CSV settings control bound to a new settings view model,
 * and saves those settings only when the dialog is accepted.
 */
using SyneLin.MprlClient.Editor.View;
using SyneLin.MprlClient.Editor.ViewModel;
using SyneLin.MprlEditor.View.Commands;
using PrideZa.Translation;
using PrideZa.Mvvm.Command;
using System.Collections.Generic;


namespace SyneLin.MprlClient.Editor.Commands
{
    internal class CSVSettingsCommand : CommandBaseWithValidation
    {
        public override void Execute(object parameter)
        {
            var window = new MprlCommandWindow(null);
            var SettingsVM = new CSVSettingsVM();
            window.DataContext = SettingsVM;
            window.MyContent.Content = new CSVSettingsControl();
            window.Title = Resources.TableGroup_Settings;
            window.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            window.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            bool? _isAccepted = window.ShowDialog();

            // ShowDialog returns null or false when the window is cancelled or closed, and
            // GetValueOrDefault treats both as not accepted, so settings are written only on true.
            if (_isAccepted.GetValueOrDefault())
            {
                SettingsVM.WriteSettings();
            }
        }
    }
}
