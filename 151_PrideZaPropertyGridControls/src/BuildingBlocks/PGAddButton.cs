/*
 * A button showing a 16x16 add image from a dictionary loaded once per type, with a localized
 * tooltip.
 */
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGAddButton : PGButton 
	{
		private static readonly ResourceDictionary _imageSource = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/CI.MainAppResources;component/Images/UI/ImageResources/C_Add.xaml") };

		public PGAddButton() : base()
		{
			// The indexer result is cast to ImageSource. A key absent from the dictionary leaves
			// the image without a source.
			Content = new Image
			{
				Source = (ImageSource)_imageSource["C_Add_16x16"]
			};
			ToolTip = PrideZa.Translation.Resources.ItemSelector_Add_Content;
		}
	}
}
