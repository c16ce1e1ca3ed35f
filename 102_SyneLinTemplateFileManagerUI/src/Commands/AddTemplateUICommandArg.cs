using System;
using System.Windows;
using SyneLin.TemplateFileManager.Service;
using PrideZa.Mvvm.Command;
using SyneLin.TemplateFileManagerUI.VM;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Argument for AddTemplateUICommand: the manifest to edit, the dialog owner and the tree item
    /// selected before the dialog opens.
    /// </summary>
    public class AddTemplateUICommandArg
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddTemplateUICommandArg"/> class.
        /// </summary>
        /// <param name="manifestFileName">Name of the manifest file.</param>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="lastSelectedTreeItemID">The last selected tree item's ID.</param>
        public AddTemplateUICommandArg(string manifestFileName, Window windowOwner, Guid lastSelectedTreeItemID)
        {
            // WindowOwner becomes the dialog's Owner; it may be null.
            ManifestFileName = manifestFileName;
            WindowOwner = windowOwner;
            // Used as the initial selection in the add dialog.
            this.LastSelectedTreeItemID = lastSelectedTreeItemID;
        }

        /// <summary>
        /// Gets the full filename with path to manifest file.
        /// </summary>
        public string ManifestFileName { get; private set; }

        /// <summary>
        /// Gets the last selected tree item ID.
        /// </summary>
        public Guid LastSelectedTreeItemID { get; private set; }
        
        /// <summary>
        /// Gets the window owner.
        /// </summary>
        public Window WindowOwner { get; private set; }
    }
}
