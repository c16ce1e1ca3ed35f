/*
 * Renders a WPF element into a bitmap and encodes it onto a stream as PNG, BMP, GIF, JPEG, TIFF or
 * WMP. Every writer calls GetRenderBitmap, wraps the result in a single BitmapFrame, and saves it
 * with the matching encoder. DlgBitmapFile lets the user pick a file and a format, then dispatches
 * to a writer. ToClipboard writes PNG into memory, decodes it back, and puts the image on the
 * clipboard. The element should already be laid out, because its ActualWidth and ActualHeight set
 * the pixel size.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;


namespace GALVENO.ControlLibraryWpf;

public static class WpfBitmapFactory
{
	#region Private methods

	static RenderTargetBitmap GetRenderBitmap(Visual view, int width, int height, double dpiX, double dpiY )
	{
		// These hold pixel counts: the size in 96-per-inch units is scaled by the DPI and
		// truncated. For example, a width of 200 at 144 DPI gives 200 / 96 * 144 = 300 pixels.
		var dpiXInt = (int)(width / 96.0 * dpiX);
		var dpiYInt = (int)(height / 96.0 * dpiY);

		var rtb = new RenderTargetBitmap(dpiXInt, dpiYInt, dpiX, dpiY, PixelFormats.Default);
		rtb.Render(view);

		return rtb;
	}
	
	static RenderTargetBitmap GetRenderBitmap(FrameworkElement view, double dpiX = 96.0, double dpiY = 96.0)
	{
		// The element's actual size is truncated to whole units, so an element that has not been
		// laid out yet renders at zero size.
		return GetRenderBitmap(view, (int)view.ActualWidth, (int)view.ActualHeight, dpiX, dpiY);
	}

	#endregion


	#region Public methods

	public static void WritePNG(FrameworkElement view, System.IO.Stream stream, double dpiX = 96.0, double dpiY = 96.0)
	{
		PngBitmapEncoder encoder = new PngBitmapEncoder();

		encoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, dpiX, dpiY)));
		encoder.Save(stream);
	}
	
	public static void WritePNG(FrameworkElement view, System.IO.Stream stream, int width, int height, double dpiX, double dpiY)
	{
		PngBitmapEncoder encoder = new PngBitmapEncoder();

		encoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, width, height, dpiX, dpiY)));
		encoder.Save(stream);
	}

	static void WriteBMP(FrameworkElement view, System.IO.Stream stream)
	{
		BmpBitmapEncoder encoder = new BmpBitmapEncoder();

		// The BMP, WMP, GIF and TIFF writers always render at 96 DPI, which gives one pixel per
		// device-independent unit.
		encoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, 96.0, 96.0)));
		encoder.Save(stream);
	}

	static void WriteWMP(FrameworkElement view, System.IO.Stream stream)
	{
		WmpBitmapEncoder encoder = new WmpBitmapEncoder();

		encoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, 96.0, 96.0)));
		encoder.Save(stream);
	}

	static void WriteGIF(FrameworkElement view, System.IO.Stream stream)
	{
		GifBitmapEncoder encoder = new GifBitmapEncoder();

		encoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, 96.0, 96.0)));
		encoder.Save(stream);
	}

	public static void WriteJPG(FrameworkElement view, System.IO.Stream stream, int qualityLevel = 100,
		Rotation rotation = Rotation.Rotate0, double dpiX = 96.0, double dpiY = 96.0)
	{
		JpegBitmapEncoder jpegEncoder = new JpegBitmapEncoder();

		jpegEncoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, dpiX, dpiY)));
		// Quality and rotation are set after the frame is added but before Save, which is when the
		// encoding happens.
		jpegEncoder.QualityLevel = qualityLevel;
		jpegEncoder.Rotation = rotation;
		jpegEncoder.Save(stream);
	}

	static void WriteTIFF(FrameworkElement view, System.IO.Stream stream,
		TiffCompressOption compression = TiffCompressOption.Zip)
	{
		TiffBitmapEncoder encoder = new TiffBitmapEncoder();

		encoder.Frames.Add(BitmapFrame.Create(GetRenderBitmap(view, 96.0, 96.0)));
		encoder.Compression = compression;
		encoder.Save(stream);
	}

	public static void DlgBitmapFile(FrameworkElement view, string fileName)
	{
		// The order of the filter entries defines FilterIndex values 1 to 6 used by the switch
		// below, and index 2 preselects PNG. The filter and the switch must change together.
		SaveFileDialog dlg = new SaveFileDialog
			                     {
				                     Filter = "BMP (*.bmp)|*.bmp|PNG (*.png)|*.png|GIF (*.gif)|*.gif|JPEG (*.jpg)|*.jpg|TIFF (*.tif)|*.tif|WMP (*.wdp)|*.wdp",
				                     RestoreDirectory = true,
				                     CheckFileExists = false,
				                     FilterIndex = 2,
				                     FileName = fileName
			                     };

		// ShowDialog returns a nullable bool, so only an explicit true means a file was chosen.
		bool? result = dlg.ShowDialog();

		if (result == true)
		{
			try
			{
				// FileMode.Create overwrites any existing file at the chosen path.
				System.IO.Stream stream = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create);

				switch (dlg.FilterIndex)
				{
					case 1:
						WriteBMP(view, stream);
						break;

					case 2:
						WritePNG(view, stream);
						break;

					case 3:
						WriteGIF(view, stream);
						break;

					case 4:
						WriteJPG(view, stream);
						break;

					case 5:
						WriteTIFF(view, stream);
						break;

					case 6:
						WriteWMP(view, stream);
						break;
				}

				stream.Close();
			}
			catch (Exception error)
			{
				// A failure while creating the file or encoding is shown to the user instead of
				// being rethrown.
				MessageBox.Show("Error: Could not read file from disk. Original error: " + error.Message);
			}
		}
	}

	public static void ToClipboard(FrameworkElement view, double dpiX = 96.0, double dpiY = 96.0)
	{
		// The source is created as a BitmapImage so it can be initialised from the PNG stream
		// below.
		System.Windows.Media.Imaging.BitmapSource source = new System.Windows.Media.Imaging.BitmapImage();

		using (var memoryStream = new System.IO.MemoryStream())
		{
			WritePNG(view, memoryStream, dpiX, dpiY);
			// Rewinding after the write lets the decoder read the PNG from its first byte.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.Windows.Media.Imaging.BitmapImage bitmapImage = (System.Windows.Media.Imaging.BitmapImage)source;
			bitmapImage.BeginInit();
			// OnLoad decodes the whole image during EndInit, so the image stays usable after the
			// using block disposes the memory stream.
			bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
			bitmapImage.StreamSource = memoryStream;
			bitmapImage.EndInit();
		}

		System.Windows.Clipboard.SetImage(source);
	}

	#endregion

}
