/*
 * Shows and edits an image property whose value carries raw image bytes. The bytes come from
 * state, from IPictureSelectionService when EditImageCommand runs, or from a default-logo helper
 * when ResetImageCommand runs. Each path decodes them into a frozen BitmapImage for
 * ImageSourceProperty. The two commands also pass a new ImageSelectionPropertyValue to SetValue. A
 * decoding failure is logged at debug level and shows an empty bitmap instead of throwing.
 */
using System.Windows.Media;
using PrideZa.Common;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for ImageBoxControl.xaml
	/// </summary>
	public partial class ImageBoxControl : StandardPGControl<PrideZa.PropertyGrid.Types.ImageSelectionPropertyValue>
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("propertygrid.imageboxcontrol");

		private readonly IPictureSelectionService pictureSelectionService;
		private ImageSource imageSource;

		public ImageBoxControl(IPictureSelectionService pictureSelectionService)
		{
			this.pictureSelectionService = pictureSelectionService;
			InitializeComponent();
			DataContext = this;
			EditImageCommand = new DelegateCommand(OnEditImage);
			ResetImageCommand = new DelegateCommand(OnResetImage);
		}

		protected override void OnStateChanged(PropertyPresenterState<ImageSelectionPropertyValue> state)
		{
			base.OnStateChanged(state);
			this.SetImageFromBytes(state.PropertyValue.SingleValue.ImageBytesBase64);
		}

		public DelegateCommand EditImageCommand { get; }

		public DelegateCommand ResetImageCommand { get; }

		public ImageSource ImageSourceProperty
        {
			get { return imageSource; }
			set
            {
				imageSource = value;
				NotifyPropertyChanged(nameof(ImageSourceProperty));
            }
        }

        private void OnEditImage()
		{
			var selectedPictureBytesBase64 = pictureSelectionService.SelectPicture();
			// A null or empty selection counts as cancel, leaving both the view and the value
			// untouched.
			if (selectedPictureBytesBase64 == null || selectedPictureBytesBase64.Length == 0)
			{
				return;
			}

			SetImageFromBytes(selectedPictureBytesBase64);
			SetValue(new ImageSelectionPropertyValue { ImageBytesBase64 = selectedPictureBytesBase64 });
		}

		private void OnResetImage()
		{
			// There is no empty check here, so SetValue runs even when the helper returns no
			// bytes, while SetImageFromBytes then keeps the old image.
			var img = SharedSettings.Helpers.CustomerLogoHelpers.GetDefaultLogo();
			SetImageFromBytes(img);
			SetValue(new ImageSelectionPropertyValue { ImageBytesBase64 = img });
		}

		private void SetImageFromBytes(byte[] selectedPictureBytesBase64)
		{
			try
			{
				// Empty input returns early, so the current image stays shown.
				if (selectedPictureBytesBase64 == null || selectedPictureBytesBase64.Length == 0)
				{
					return;
				}

				using (System.IO.MemoryStream stream = new System.IO.MemoryStream(selectedPictureBytesBase64))
				{ 
					var imageWillBeSet = new System.Windows.Media.Imaging.BitmapImage();
					imageWillBeSet.BeginInit();
					// With OnLoad, EndInit reads the whole stream, so the MemoryStream can be
					// disposed when the using block ends; Freeze makes the bitmap immutable and
					// usable from other threads.
					imageWillBeSet.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
					imageWillBeSet.StreamSource = stream;
					imageWillBeSet.EndInit();
					imageWillBeSet.Freeze();

					ImageSourceProperty = imageWillBeSet;
				}
			}
			catch (System.Exception ex)
			{
				ideaLogger.LogDebug("An error has occured while attempting to set the new logo to the view", ex);
				ImageSourceProperty = new System.Windows.Media.Imaging.BitmapImage();
			}
		}
	}
}
