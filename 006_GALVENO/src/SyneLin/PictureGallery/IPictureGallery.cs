using System;
using SyneLin.PictureGallery.Model;

namespace SyneLin.PictureGallery
{
    /// <summary>
    /// The gallery of a folder: its template store (the data source) and its entries by ID.
    /// </summary>
    public interface IPictureGallery
    {
        object GetDataSource();

        /// <summary>The entry stored under the ID, or null.</summary>
        IPictureGalleryItem GetGalleryItem(Guid id);
    }

    /// <summary>
    /// The gallery controller as the core registers it (it adds no members to the controller).
    /// </summary>
    public interface IPictureGalleryControllerCore
    {
    }
}
