using System;
using System.Runtime.CompilerServices;
using System.Windows;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManager.Service.DataContract;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Command to add node to tree.
    /// </summary>
    public class AddTreeItemCommand : CommandBase, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose; Execute after Dispose throws.
        /// </summary>
        private ITemplateFilesManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddTreeItemCommand"/> class.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public AddTreeItemCommand(ITemplateFilesManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Gets ID of created folder.
        /// </summary>
        /// <value>
        /// The ID of the created folder.
        /// </value>
        public Guid CreatedFoderID { get; set; }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            // A null or non-TreeItem parameter creates the folder at the top level with
            // ParentNodeID Guid.Empty.
            var arg = parameter as TreeItem;

            Guid parentNodeID = Guid.Empty;

            if (arg != null)
            {
                // A selected template places the new folder beside it, in the template's parent.
                if (arg.ItemType == TreeItemType.Folder)
                {
                    parentNodeID = arg.ID;
                }
                else
                {
                    parentNodeID = arg.ParentNodeID;
                }
            }

            TreeNodeArg node = new TreeNodeArg();

            node.ID = Guid.NewGuid();
            node.IsReadOnly = false;
            // Stored as a "#LNG" resource key, so the name shows localized until the user renames
            // the folder.
            node.Name = "#LNG2";
            node.ParentNodeID = parentNodeID;

            // CreatedFoderID keeps its previous value when the insert fails.
            if (manager.InsertTreeItem(node))
            {
                this.CreatedFoderID = node.ID;
            }
        }

        public void Dispose()
        {
            this.manager = null;
        }
    }
}
