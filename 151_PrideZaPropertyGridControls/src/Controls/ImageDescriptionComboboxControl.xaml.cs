/*
 * ImageSourceDescriptionPair is an immutable item that holds an icon, a description and an
 * optional tooltip for a combobox entry. ImageDescriptionComboboxControl shows such items through
 * PGComboboxControl, which handles selection and state.
 */
using GALVENO.UI.Common.Controls.Tree.Helpers;
using PrideZa.PropertyGrid.Presentation.Properties;
using System.Windows.Media;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	public class ImageSourceDescriptionPair
	{
		/// <summary>
		/// The path is turned into an image by ImageSourceHelper at 16x16 size, then handed to the
		/// other constructor.
		/// </summary>
		public ImageSourceDescriptionPair(string imagePath, string description, string tooltip = null)
			: this(ImageSourceHelper.GetImageSourceFromURI(imagePath, IconSize.S16x16), description, tooltip)
		{
		}

        public ImageSourceDescriptionPair(ImageSource imageSource, string description, string tooltip = null)
        {
            ImageSource = imageSource;
            Description = description;
            ToolTip = tooltip;
        }

		public ImageSource ImageSource { get; }

		public string Description { get; }

		public string ToolTip { get; }
	}

	/// <summary>
	/// Interaction logic for ImageDescriptionComboboxControl.xaml
	/// </summary>
	public partial class ImageDescriptionComboboxControl : PGComboboxControl<object, ImageSourceDescriptionPair>
    {
        public ImageDescriptionComboboxControl()
		{
			InitializeComponent();
		}
	}
}
