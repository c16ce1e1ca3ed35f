/*
 * Lets the user pick a new file for the current storage and saves it there. The save dialog starts
 * at the storage's current path and is limited to XML files for File or Schema storage; cancelling
 * or closing it ends the command with nothing changed. If the chosen file exists, a Yes/No warning
 * asks first, and only after that are the storage path changed and Save run.
 */
namespace SyneLin.MprlEditor.Commands
{
    using System.IO;
    using System.Windows;

    using SyneLin.MprlClient.Properties;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.StorageManager;

    using PrideZa.Mvvm.Command;

    using Microsoft.Win32;

    /// <summary>
    /// The save as command.
    /// </summary>
    internal class SaveAsCommand : CommandBaseWithValidation
    {
        /// <summary>
        /// The storage.
        /// </summary>
        private IStorage storage;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveAsCommand"/> class.
        /// </summary>
        /// <param name="storage">
        /// The storage.
        /// </param>
        public SaveAsCommand(IStorage storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        public override void Execute(object parameter)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = this.storage.Path;
            dlg.CheckPathExists = true;

            if (this.storage.StorageType == StorageType.File || this.storage.StorageType == StorageType.Schema)
            {
                dlg.Filter = "XML file (*.xml)|*.xml";
            }

            // ShowDialog returns a nullable bool; both false and null are treated as a cancel.
            bool? result = dlg.ShowDialog();

            if (result != null)
            {
                if (!result.Value)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (File.Exists(dlg.FileName))
            {
                if (MessageBox.Show(
                        string.Format(Resources.OverwritteQ, dlg.FileName), Resources.SaveAs, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    return;
                }
            }

            // Path is set before Save so the save writes to the chosen file; a refused overwrite
            // leaves Path unchanged.
            this.storage.Path = dlg.FileName;
            this.storage.Save();
        }
    }
}
