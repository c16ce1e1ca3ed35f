/*
 * Inserts a template file into the tree of a gallery's data source. It places the manifest's
 * template under the given node with the given template ID. The argument class bundles the
 * manifest path, template ID, target node and gallery; ManifestInstance is settable but not read
 * here.
 */
using SyneLin.Templates;
using System;
using System.Xml.Serialization;
using PrideZa.Mvvm.Command;
using SyneLin.TemplateFileManager.Service;

namespace SyneLin.PictureGallery.Command
{
    internal class AddPictureIntoGalleryCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            AddPictureIntoGalleryCommandArg arg = parameter as AddPictureIntoGalleryCommandArg;

            // Precondition: the gallery's data source must implement ITemplateFilesManager,
            // otherwise manager is null and the insert throws.
            var manager = arg.Gallery.GetDataSource() as ITemplateFilesManager;
            manager.InsertTeplateFile(arg.ManifestFileName, arg.TreeItemID, arg.TemplateID);
        }
    }

    internal class AddPictureIntoGalleryCommandArg
    {
        public AddPictureIntoGalleryCommandArg(string manifestFileName, Guid templateID, Guid treeItemID, IPictureGallery gallery)
        {
            ManifestFileName = manifestFileName;
            TemplateID = templateID;
            TreeItemID = treeItemID;
            Gallery = gallery;
        }

        public string ManifestFileName
        {
            get;
            private set;
        }
        public Guid TreeItemID
        {
            get;
            private set;
        }

        public Guid TemplateID
        {
            get;
            private set;
        }

        /// <summary>
        /// Only property with a public setter; left null by the constructor.
        /// </summary>
        public TemplateFileManifest ManifestInstance
        {
            get;
            set;
        }

        public IPictureGallery Gallery
        {
            get;
            private set;
        }
    }
}
