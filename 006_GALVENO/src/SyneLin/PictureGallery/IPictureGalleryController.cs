/*
 * Other plugins use this contract to drive a picture gallery: presenters are registered singly or
 * as a group under a Guid, which GetPresenter and UnregisterPresenter later take, and gallery
 * items are added, listed by a template-request filter, removed or browsed in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SyneLin.OpenModel;
using SyneLin.PictureGallery.Model;
using SyneLin.Templates;

namespace SyneLin.PictureGallery
{
    /// <summary>
    /// Controller allows to control and manager gallery from another plugins.
    /// </summary>
    public interface IPictureGalleryController
    {
        void RegisterPresenter(IGalleryItemPresenter presenter);
        void RegisterMultiPresenter(Guid registrationID, IList<IGalleryItemPresenter> presenters);
        void UnregisterPresenter(Guid registrationID);
        IList<IGalleryItemPresenter> GetPresenter(Guid registrationID);
        void SetProjectRootDirectory(string root);
        IPictureGalleryFactory GetFactory();
        Guid AddPictureIntoGallery(Window windowOwner, string pictureFullFileName, IPictureGalleryItem newItem, List<string> keywords, Guid lastSelectedTreeItemID);
        /// <summary>
        /// The filter pairs each string with a template request, the same shape that
        /// ITemplateProvider.BeginOpenTemplateManager takes.
        /// </summary>
        void ShowGalleryDialog(IList<Tuple<string, ITemplateRequest>> filter, Window windowOwner);
        IList<IPictureGalleryItem> GetGalleryItems(ITemplateRequest filter);
        void RemoveGalleryItems(IList<IPictureGalleryItem> items);
    }
}
