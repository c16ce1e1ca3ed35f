using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.Tools;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;
using Microsoft.Win32;
using SyneLin.TemplateFileManagerUI.Properties;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// UI Relative ExportTemplatesCommand.
    /// </summary>
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    public class ExportTemplatesUICommand : CommandBase
    {
        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            ExportTemplatesCommandArg arg = parameter as ExportTemplatesCommandArg;
            if (arg == null)
            {
                return;
            }

            // A name that is already set is overwritten without asking; only the dialog asks
            // before overwriting.
            if (string.IsNullOrEmpty(arg.ExportFileName))
            {
                // Show save file dialog box
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.DefaultExt = ".exp";
                dlg.Filter = "Export files (.exp)|*.exp"; 
                dlg.AddExtension = true;
                dlg.OverwritePrompt = true;

                // Show save file dialog box
                if (dlg.ShowDialog() == true)
                {
                    arg.ExportFileName = dlg.FileName;
                }
                else
                {
                    // Cancelling the dialog exports nothing.
                    return;
                }
            }

            var exportCmd = new ExportTemplatesCommand();
            exportCmd.Execute(arg);
        }
    }
}
