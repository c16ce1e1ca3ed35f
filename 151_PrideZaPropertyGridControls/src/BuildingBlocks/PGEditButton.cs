/*
 * A button showing a 16x16 edit image from a dictionary loaded once per type, with a localized
 * tooltip and zero bottom padding.
 */
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGEditButton : PGButton 
	{
		private static readonly ResourceDictionary _imageSource = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/CI.MainAppResources;component/Images/UI/ImageResources/C_Edit.xaml") };

		public PGEditButton() : base()
		{
			Content = new Image
			{
				Source = (ImageSource)_imageSource["C_Edit_16x16"]
			};

			ToolTip = PrideZa.Translation.Resources.ContainerBoundComboBox_EditButton_ToolTip;
			// The padding matches the delete button's, so the edit and delete images line up when
			// placed side by side.
			Padding =  new Thickness(1, 1, 1, 0);
		}
	}
}
