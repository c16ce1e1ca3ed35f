/*
 * Turns an image reference string into a WPF ImageSource for tree icons. Raster paths ending in
 * png, jpg, jpeg or bmp are loaded as a BitmapImage. A .xaml reference is loaded as a
 * ResourceDictionary and searched for a DrawingImage, keyed by the file name plus a size suffix.
 * Empty or unrecognised references give null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrideZa.Diagnostics;
using SysPath = System.IO.Path;

namespace GALVENO.UI.Common.Controls.Tree.Helpers
{
	public static class ImageSourceHelper
	{
		private static readonly IIdeaLogger IdeaLogger = IdeaDiagnostics.GetLogger("CI.UI.Common.Controls.Tree.Helpers.ImageSourceHelper");


		public static ImageSource GetImageSourceFromURI(string uri, IconSize size = IconSize.S16x16)
		{
			if (string.IsNullOrEmpty(uri))
			{
				return null;
			}

			// if full image file path, e.g. image.png, image.jpeg, image.jpg
			if (uri.EndsWith(".png", StringComparison.OrdinalIgnoreCase)
				|| uri.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase)
				|| uri.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase)
				|| uri.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase))
			{
				return GetImageSourceFromPath(uri);
			}

			// if full XAML path, e.g. /CI.MainAppResources/Images/UI/ImageResources/X.xaml
			if (uri.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
			{
				// get resource
				var resource = new ResourceDictionary
					{ Source = new Uri(uri, UriKind.Relative) };

				// get name w/o path and suffix
				var endIndex = uri.LastIndexOf('/');
				// The key is the text between the last '/' and the last '.'. For example,
				// '/Lib;component/Images/C_Add.xaml' with S16x16 gives 'C_Add_16x16'. If there is
				// no '/', or the last '.' comes before it, the check below fails and the lookup
				// runs with no name built.
				var startIndex = uri.LastIndexOf('.');
				var name = "";
				if ((endIndex >= 0) && (startIndex > endIndex))
				{
					name = uri.Substring(endIndex + 1, startIndex - endIndex - 1) + GetSizeSuffix(size);
				}
				else
				{
					IdeaLogger.LogInformation("Failed to parse image name");
				}

				// return image source
				var imageSource = resource[name] as DrawingImage;

				// If the keyed resource is not a DrawingImage, the as-cast makes the result null.
				return imageSource;
			}

			IdeaLogger.LogInformation("Unknown image type");
			return null;
		}

		/// <summary>
		/// Only the two listed sizes add a suffix; any other IconSize looks up the bare file name.
		/// </summary>
		private static string GetSizeSuffix(IconSize size)
		{
			return size switch
			{
				IconSize.XS12x12 => "_12x12",
				IconSize.S16x16 => "_16x16",
				_ => string.Empty
			};
		}

		public static ImageSource GetImageSourceFromPath(string path)
		{
			var bitmap = new BitmapImage();
			// Errors from building the relative Uri or from EndInit are logged, and the method
			// returns null.
			try
			{
				bitmap.BeginInit();
				bitmap.UriSource = new Uri(path, UriKind.Relative);
				bitmap.EndInit();
			}
			catch (Exception e)
			{
				IdeaLogger.LogInformation("Unable to create image source" + e);
				return null;
			}

			return bitmap;
		}
	}
}
