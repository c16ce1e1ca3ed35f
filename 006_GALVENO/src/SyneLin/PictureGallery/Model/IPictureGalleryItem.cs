using System;
using System.IO;

namespace SyneLin.PictureGallery.Model
{
    /// <summary>
    /// An entry of the picture gallery: the data a presenter draws its picture from, with the
    /// picture's file (a plain name, beside the entry's manifest) and the texts the gallery shows.
    /// The gallery stores the entry (its runtime type) in the entry's template file.
    /// </summary>
    public interface IPictureGalleryItem
    {
        Guid ID { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string PictureFileName { get; set; }
    }

    /// <summary>
    /// Draws the picture of a gallery entry; registered with the gallery controller under its
    /// registration ID.
    /// </summary>
    public interface IGalleryItemPresenter
    {
        Guid RegistrationID { get; }

        void CreatePicture(Stream stream, IPictureGalleryItem template, string watermark, double scale, object dataContext);
    }

    /// <summary>
    /// Makes the galleries of folders and the template (manifest and entry file) of a new entry.
    /// </summary>
    public interface IPictureGalleryFactory
    {
        IPictureGallery CreatePictureGallery(string rootFolder);

        /// <summary>
        /// Writes the entry and its manifest (tagged with the keywords) into the folder; returns
        /// the manifest's full file name.
        /// </summary>
        string CreatePictureGalleryItemTemplate(string directory, IPictureGalleryItem item, System.Collections.Generic.List<string> keywords);
    }
}
