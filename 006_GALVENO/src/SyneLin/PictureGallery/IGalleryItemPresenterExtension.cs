/*
 * Adds a file-path overload to gallery item presenters. It opens the named file for writing and
 * passes the stream and every other argument on to the presenter's stream-based CreatePicture.
 */
using SyneLin.PictureGallery.Model;
using System.IO;

namespace SyneLin.PictureGallery
{
    public static class IGalleryItemPresenterExtension
    {
        public static void CreatePicture(this IGalleryItemPresenter galleryItemPresenter,
                                 string pictureFileName,
                                 IPictureGalleryItem template,
                                 string watermark = null,
                                 double scale = 1,
                                 object dataContext = null)
        {
            // FileMode.Create overwrites an existing file, and the using block closes the stream
            // even if the presenter throws.
            using (FileStream stream = new FileStream(pictureFileName,
                                                      FileMode.Create,
                                                      FileAccess.Write))
            {
                galleryItemPresenter.CreatePicture(stream, template, watermark, scale, dataContext);
            }
        }
    }
}
