/*
 * A button showing a 16x16 change image from a dictionary loaded once per type.
 */
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGChangeButton : PGButton 
	{
		private static readonly ResourceDictionary _imageSource = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/CI.MainAppResources;component/Images/UI/ImageResources/C_Change.xaml") };
		
		/// <summary>
		/// Unlike the accept, add and edit buttons, this one sets no tooltip.
		/// </summary>
		public PGChangeButton() : base()
		{
			Content = new Image
			{
				Source = (ImageSource)_imageSource["C_Change_16x16"]
			};
		}
	}
}
