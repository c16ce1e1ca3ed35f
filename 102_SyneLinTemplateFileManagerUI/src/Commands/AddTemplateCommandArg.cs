using System;
using System.Runtime.CompilerServices;
using System.Windows;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Argument for add tempalte command.
    /// </summary>
    public class AddTemplateCommandArg
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddTemplateCommandArg"/> class.
        /// </summary>
        /// <param name="manifestFileName">Name of the manifest file.</param>
        /// <param name="treeItemID">Id of the TreeItem.</param>
        public AddTemplateCommandArg(string manifestFileName, System.Guid treeItemID)
        {
            // TreeItemID is the folder that receives the new template.
            ManifestFileName = manifestFileName;
            TreeItemID = treeItemID;

        }


        /// <summary>
        /// Gets the full filename with path to manifest file.
        /// </summary>
        public string ManifestFileName { get; private set; }

        /// <summary>
        /// Gets the ID of the Tree item.
        /// </summary>
        public System.Guid TreeItemID { get; private set; }

        /// <summary>
        /// Gets the Instance of the Manifest.
        /// </summary>
        public TemplateFileManifest ManifestInstance { get; set; }
    }
}
