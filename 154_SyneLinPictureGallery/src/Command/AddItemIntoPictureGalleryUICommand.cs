/*
 * Loads a template manifest from an XML file and opens a modal gallery dialog on it. After the
 * dialog closes, it writes the dialog's gallery item next to the manifest. When the user
 * confirmed, it also rewrites the manifest and passes the item to AddPictureIntoGalleryCommand for
 * insertion into the gallery tree. The argument class carries the manifest path, owner window,
 * previously selected node and gallery. After a run that gets past the manifest read,
 * SelectedTreeItemID names the folder the caller can select next.
 */
using SyneLin.PictureGallery.View;
using SyneLin.PictureGallery.VM;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;
using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using SyneLin.PictureGallery.Properties;
using System.Text;

namespace SyneLin.PictureGallery.Command
{
    internal class AddItemIntoPictureGalleryUICommand : CommandBase
    {
        /// <summary>
        /// Written only at the end of Execute: Guid.Empty when the dialog had no selected tree
        /// item, otherwise a folder ID; early returns leave the previous value.
        /// </summary>
        public Guid SelectedTreeItemID
        {
            get;
            private set;
        }

        public override void Execute(object parameter)
        {
            // Precondition: the parameter must be an AddItemIntoPictureGalleryUICommandArg,
            // otherwise arg is null and reading ManifestFileName throws.
            AddItemIntoPictureGalleryUICommandArg arg = parameter as AddItemIntoPictureGalleryUICommandArg;

            TemplateFileManifest templateFileManifest;

            // The same serializer writes the manifest back at the end, so the read and the write
            // use one XML shape.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TemplateFileManifest));
            using (FileStream fs = new FileStream(arg.ManifestFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                try
                {
                    templateFileManifest = (TemplateFileManifest)xmlSerializer.Deserialize(fs);
                }
                catch (Exception)
                {
                    fs.Close();
                    return;
                }
            }

            if (templateFileManifest == null)
            {
                return;
            }

            // The template file name in the manifest is resolved against this directory when the
            // item is saved.
            var currentDir = System.IO.Path.GetDirectoryName(arg.ManifestFileName);

            var window = new PictureGalleryWindow(PictureGalleryWindow.Buttons.BTN_OK_CANCEL);
            AddGalleryItemVM addGalleryItemVM = new AddGalleryItemVM(arg.Gallery, templateFileManifest, currentDir, window, arg.LastSelectedTreeItemID);
            window.MyContent.Content = new AddPictureIntoGalleryControl();
            window.MyContent.DataContext = addGalleryItemVM;
            window.Title = Resources.Gallery;
            window.Owner = arg.WindowOwner;
            window.Height = 700;
            window.Width = 1050;

            // Blocks until the window closes; closing can be refused by the window while its
            // content fails to commit.
            window.ShowDialog();

            // This local shadows the property and is copied into it on the last line.
            Guid SelectedTreeItemID = Guid.Empty;
            if (addGalleryItemVM.SelectedTreeItem != null)
            {
                SelectedTreeItemID = addGalleryItemVM.SelectedTreeItem.ID;
                // A picture node is replaced by its parent folder, so the target is always a
                // folder; selecting picture P inside folder F yields F's ID.
                if(addGalleryItemVM.SelectedTreeItem.ItemType != TemplateFileManagerUI.VM.TreeItemType.Folder)
                {
                    SelectedTreeItemID = addGalleryItemVM.SelectedTreeItem.ParentNodeID;
                }
            }

            // The item file is written whatever the dialog result, before DialogResult is checked.
            PictureGalleryHelper.SerializeGaleryItemInstance(Path.Combine(currentDir, templateFileManifest.TemplateFileName), addGalleryItemVM.Template.GalleryItem);

            // Taken before the view model is disposed, because the insert command needs it
            // afterwards.
            Guid templateID = addGalleryItemVM.Template.GalleryItem.ID;

            // The owner link, the content control and the view model are all released before the
            // result is acted on.
            window.Owner = null;
            if (window.MyContent.Content is IDisposable disp)
            {
                disp.Dispose();
                window.MyContent.Content = null;
            }
            addGalleryItemVM.Dispose();

            if (window.DialogResult == true)
            {
                // Overwrites the manifest (append is false) with UTF-16 encoding.
                using (TextWriter writer = new StreamWriter(arg.ManifestFileName, false,Encoding.Unicode))
                {
                    xmlSerializer.Serialize(writer, templateFileManifest);
                }
                AddPictureIntoGalleryCommandArg comArg = new AddPictureIntoGalleryCommandArg(arg.ManifestFileName, templateID, SelectedTreeItemID, arg.Gallery);
                new AddPictureIntoGalleryCommand().Execute(comArg);
            }
            this.SelectedTreeItemID = SelectedTreeItemID;
        }

    }

    internal class AddItemIntoPictureGalleryUICommandArg
    {
        public AddItemIntoPictureGalleryUICommandArg(string manifestFileName, Window windowOwner, Guid lastSelectedTreeItemID, IPictureGallery gallery)
        {
            ManifestFileName = manifestFileName;
            WindowOwner = windowOwner;
            LastSelectedTreeItemID = lastSelectedTreeItemID;
            Gallery = gallery;
        }

        public string ManifestFileName
        {
            get;
            private set;
        }
        public IPictureGallery Gallery
        {
            get;
            private set;
        }
        public Guid LastSelectedTreeItemID
        {
            get;
            private set;
        }

        public Window WindowOwner
        {
            get;
            private set;
        }
    }
}
