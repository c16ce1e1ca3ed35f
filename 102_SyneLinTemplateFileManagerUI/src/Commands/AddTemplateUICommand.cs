using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.View;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Creates a record in the database.
    /// </summary>
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    internal class AddTemplateUICommand : CommandBase
    {
        /// <summary>
        /// Gets the Id of the last selected tree item.
        /// </summary>
        public Guid SelectedTreeItemID { get; private set; }


        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            // A manifest that fails to deserialize makes the command do nothing and show nothing.
            AddTemplateUICommandArg argUI = parameter as AddTemplateUICommandArg;

            TemplateFileManifest manifest;

            // first load manifest data from a physical manifest file
            XmlSerializer m_serializer = new XmlSerializer(typeof(TemplateFileManifest));
            using (var reader = new FileStream(argUI.ManifestFileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    manifest = (TemplateFileManifest)m_serializer.Deserialize(reader);
                }
                catch
                {
                    reader.Close();
                    return;
                }
            }

            if (manifest == null)
            {
                return;
            }

            // Paths inside the manifest are taken relative to the manifest's own directory.
            string rootFolder = Path.GetDirectoryName(argUI.ManifestFileName);

            var dlg = new TemplateFileMngWindow(TemplateFileMngWindow.Buttons.BTN_OK_CANCEL);
            
            AddTemplateVM addTemplateVm = null;

            try
            {
                // Create ModalDialog and set parameters
                addTemplateVm = new AddTemplateVM(TemplateFilesManager.Instance, manifest, rootFolder, dlg, argUI.LastSelectedTreeItemID);
                dlg.MyContent.Content = new AddTemplateControl();
                dlg.MyContent.DataContext = addTemplateVm;
                dlg.Title = Resources.CreateTemplateTitle;
                dlg.Owner = argUI.WindowOwner;
                dlg.Height = 700;
                dlg.Width = 750;

                // Display  ModalDialog
                dlg.ShowDialog();

                // Guid.Empty stays here when the dialog has no selection.
                Guid newFolderID = Guid.Empty;

                if (addTemplateVm.SelectedTreeItem != null)
                {
                    newFolderID = addTemplateVm.SelectedTreeItem.ID;

                    // When a template is selected rather than a folder, the template goes into
                    // that template's parent folder.
                    if (addTemplateVm.SelectedTreeItem.ItemType != TreeItemType.Folder)
                    {
                        newFolderID = addTemplateVm.SelectedTreeItem.ParentNodeID;
                    }
                }

                // Dispose ModalDialog
                dlg.Owner = null;
                // The content and view model are disposed before DialogResult is checked; only the
                // result flag is read afterwards.
                if (dlg.MyContent.Content is IDisposable)
                {
                    ((IDisposable)dlg.MyContent.Content).Dispose();
                    dlg.MyContent.Content = null;
                }
                addTemplateVm.Dispose();

                // The edited manifest is saved back to the file as UTF-16 before insertion,
                // because AddTemplateCommand reads the file again.
                if (dlg.DialogResult.GetValueOrDefault())
                {
                    // serialize manifest to manifest file
                    using (TextWriter writer = new StreamWriter(argUI.ManifestFileName, false, Encoding.Unicode))
                    {
                        m_serializer.Serialize(writer, manifest);
                    }

                    // insert tempalte to DB
                    AddTemplateCommandArg argToDB = new AddTemplateCommandArg(argUI.ManifestFileName, newFolderID);
                    AddTemplateCommand cmd = new AddTemplateCommand();
                    cmd.Execute(argToDB);
                }

                // Updated even when the dialog is cancelled, so the caller can restore the
                // selection in either case.
                this.SelectedTreeItemID = newFolderID;
            }
            catch (Perst.StorageError)
            {
                // The view model may already have been disposed if the error came from the insert
                // after the dialog closed.
                if (addTemplateVm != null)
                {
                    addTemplateVm.Dispose();
                }

                MessageBoxResult res = MessageBox.Show(Resources.DbCorrupted, Resources.TemplateManager, MessageBoxButton.YesNo, MessageBoxImage.Error);
                if (res == MessageBoxResult.Yes)
                {
                    // Exclusive mode is closed before the index recovery runs.
                    TemplateFilesManager.Instance.CloseExclusiveMode();
                    TemplateFilesManager.Instance.RecoveryDamagedIndex();
                    MessageBox.Show(Resources.RecoveringDone);
                }
            }

        }
        
    }
}
