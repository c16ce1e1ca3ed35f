/*
 * Shows the picture gallery in a modal window. Execute builds a view model over the gallery's
 * template manager and links it to the tree selection of a new gallery control. It hosts that
 * control in a window owned by the caller's window and blocks in ShowDialog. After the window
 * closes, it detaches the owner and disposes the view model.
 */
using SyneLin.PictureGallery.Command;
using SyneLin.PictureGallery.Properties;
using SyneLin.PictureGallery.View;
using SyneLin.PictureGallery.VM;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.Commands;
using PrideZa.Mvvm.Command;
using System;
using System.Collections.Generic;
using System.Windows;

namespace SyneLin.PictureGallery.Command
{
    internal class OpenGalleryUICommand : CommandBase
    {
        private IPictureGallery gallery;

        public OpenGalleryUICommand(IPictureGallery gallery)
        {
            this.gallery = gallery;
        }

        /// <summary>
        /// Only the gallery is checked; the parameter is not inspected here.
        /// </summary>
        public override bool CanExecute(object? parameter)
        {
            return gallery != null;
        }

        public override void Execute(object? parameter)
        {
            // The data source cast is asserted non-null with "!", and a parameter of another type
            // reaches the view model as a null argument.
            var pictureGallery = new PictureGalleryVM((gallery.GetDataSource() as ITemplateFilesManager)!, parameter as OpenGalleryUICommandArg);
            var fileWindow = new PictureGalleryWindow(PictureGalleryWindow.Buttons.BTN_CLOSE);
            var fileManager = new PictureGalleryControl();
            // The view model keeps a reference to the tree's own SelectedItems collection, so
            // selections made in the tree are visible to it.
            pictureGallery.SelectedItemsLst = fileManager.tree.SelectedItems;

            fileWindow.MyContent.Content = fileManager;
            fileWindow.DataContext = pictureGallery;
            fileWindow.Title = Properties.Resources.Gallery;
            // The parameter must be a ManageTemplatesUICommandArg, which OpenGalleryUICommandArg
            // is; with any other parameter the "!" dereference throws a NullReferenceException.
            fileWindow.Owner = (parameter as ManageTemplatesUICommandArg)!.WindowOwner;
            fileWindow.Height = 750;
            fileWindow.Width = 1050;

            fileWindow.ShowDialog();
            // This runs only after the dialog closes, so the owner link is removed before the view
            // model is disposed.
            fileWindow.Owner = null;
            pictureGallery.Dispose();
        }
    }

    public class OpenGalleryUICommandArg : ManageTemplatesUICommandArg
    {
        /// <summary>
        /// The filter and the owner window are passed to the base class unchanged.
        /// </summary>
        public OpenGalleryUICommandArg(IList<Tuple<string, SyneLin.Templates.ITemplateRequest>> filter, Window windowOwner) : base(filter, windowOwner)
        {
        }
    }
}
