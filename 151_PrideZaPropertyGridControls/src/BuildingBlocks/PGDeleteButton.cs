/*
 * A button showing a 16x16 delete image from a dictionary loaded once per type, with slightly
 * reduced bottom padding.
 */
using PrideZa.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGDeleteButton : PGButton 
	{
		private static readonly ResourceDictionary _imageSource = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/CI.MainAppResources;component/Images/UI/ImageResources/C_Delete.xaml") };
		
		public PGDeleteButton() : base()
		{
			Content = new Image
			{
				Source = (ImageSource)_imageSource["C_Delete_16x16"],
			
			};
			// The padding is left 1, top 1, right 1, bottom 0, so the image sits one pixel lower
			// than with uniform padding of 1.
			Padding = new Thickness(1, 1, 1, 0);
		}
	}
}
