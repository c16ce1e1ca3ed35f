/*
 * Renames a table group or a table of XML-backed storage through a property dialog on the tree
 * node. The node itself is edited in the dialog. After the dialog returns true, the name now on
 * the node is written to the in-memory root, keyed by the group id or table id from the node's
 * Tag. A cancelled dialog or another storage type writes nothing to storage.
 */
using GALVENO.UI.Common;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.Tables.Access.Xml;
using PrideZa.Mvvm.Command;

namespace SyneLin.MprlEditor.Commands
{
    /// <summary>
    /// Command
    /// </summary>
    internal class EditTreeItemCommand : CommandBaseWithValidation
    {
        private readonly IStorage storage;
        private readonly MainViewModel mainVM;
        private readonly IPropertyPresenterFactory _propertyPresenterFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditTreeItemCommand"/> class.
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="mainVM"></param>
        /// <param name="propertyPresenterFactory"></param>
        public EditTreeItemCommand(IStorage storage, MainViewModel mainVM, IPropertyPresenterFactory propertyPresenterFactory)
        {
            this.storage = storage;
            this.mainVM = mainVM;
            _propertyPresenterFactory = propertyPresenterFactory;
        }

        /// <summary>
        /// Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public override void Execute(object parameter)
        {
            if (parameter is TreeItemVM item)
            {
                if (storage.StorageType == StorageType.XmlFromAccess || storage.StorageType == StorageType.Xml)
                {
                    var xmlStorage = storage as XamlStorage;
                    var data = xmlStorage.StorageData;

                    // The name is applied only when the dialog is confirmed.
                    var errorMessage = new PropEditDialog2(null, _propertyPresenterFactory, null, item, true);

                    var dr = errorMessage.ShowDialog();
                    // ShowDialog returns bool?, so both false and null count as not confirmed.
                    if (dr != true)
                    {
                        return;
                    }

                    // Nodes at levels other than Group or Table are shown in the dialog but never
                    // renamed in storage.
                    if (item.Level == Level.Group)
                    {
                        // item.Name is read after the dialog closes, so it carries the value
                        // entered in the dialog.
                        QueryTools.RenameTableGroup(xmlStorage.StorageData, item.Name, item.Tag.TableGroupID);
                    }
                    else if (item.Level == Level.Table)
                    {
                        QueryTools.RenameTable(xmlStorage.StorageData, item.Name, item.Tag.TableUniqueID);
                    }
                }
            }
        }
    }
}
