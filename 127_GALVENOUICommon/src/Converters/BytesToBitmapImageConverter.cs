/*
 * Turns a byte array holding encoded image data into a frozen BitmapImage for WPF bindings.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace GALVENO.UI.Common.Converters
{
	/// <summary>
	/// Converter for byte array to image source.
	/// </summary>
	[ValueConversion(typeof(byte[]), typeof(BitmapImage))]
	public sealed class BytesToBitmapImageConverter : IValueConverter
	{

		#region IValueConverter Members

		/// <inheritdoc />
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1061:Do not hide base class methods", Justification = "Interface implementation")]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Anything other than a non-empty byte array gives null, so a missing or empty blob
			// shows no image instead of failing to decode.
			if (!(value is byte[] imageData) || imageData.Length == 0) return null;
			BitmapImage image = new BitmapImage();
			using (MemoryStream mem = new MemoryStream(imageData))
			{
				image.BeginInit();
				// OnLoad makes EndInit read the whole stream at once, which is what lets the
				// MemoryStream be disposed when the using block ends.
				image.CacheOption = BitmapCacheOption.OnLoad;
				image.StreamSource = mem;
				image.EndInit();
			}
			// Freezing makes the image read-only, so it can be used on threads other than the one
			// that created it.
			image.Freeze();
			return image;
		}

		/// <inheritdoc />
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1061:Do not hide base class methods", Justification = "Interface implementation")]
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
