using System;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace SyneLin.TemplateFileManagerUI.VM
{
    /// <summary>ToolTip View Model.</summary>
    public class TooltipVM
    {
        /// <summary>Gets or sets the thumbnail URL that is used as a source of image content.</summary>
        public Uri ThumbnailURL { get; set; }

        /// <summary>Gets the thumbnail.</summary>
        public BitmapImage Thumbnail
        {
            // A fresh image is built on every read; OnLoad reads the whole file during loading, so
            // no stream stays open on ThumbnailURL.
            get
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.CreateOptions = BitmapCreateOptions.DelayCreation;
                image.UriSource = ThumbnailURL;
                image.EndInit();
                return image;
            }
        }
    }
}
