using System;
using System.IO;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Writes a changed tree node to the store: a folder's name and parent, or the folder a
    /// template was moved into.
    /// </summary>
    public class UpdateTreeItemCommand : CommandBase, IDisposable
    {
        private ITemplateFilesManager manager;

        public UpdateTreeItemCommand(ITemplateFilesManager manager)
        {
            this.manager = manager;
        }

        /// <summary>True when the last change was written.</summary>
        public bool Updated { get; private set; }

        /// <summary>
        /// The parameter is the changed TreeItem; anything else does nothing.
        /// </summary>
        public override void Execute(object parameter)
        {
            Updated = false;
            var item = parameter as TreeItem;
            if (item == null || manager == null)
            {
                return;
            }

            if (item.ItemType == TreeItemType.Folder)
            {
                Updated = manager.UpdateTreeItem(item.ID, TreeFactory.CreateDBTreeItem(item));
            }
            else
            {
                var record = manager.GetTemplate(item.ID);
                if (record != null)
                {
                    string manifest = Path.Combine(manager.GetRootDirectory(), record.FileName + ".manifest");
                    Updated = manager.UpdateTemplate(record.ID, manifest, item.ParentNodeID);
                }
            }
        }

        public void Dispose()
        {
            manager = null;
        }
    }
}
