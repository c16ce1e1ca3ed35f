/*
 * A button showing a 16x16 cursor image from a dictionary loaded once per type. It sets no
 * tooltip.
 */
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGCursorButton : PGButton 
	{
		/// <summary>
		/// Shared by all instances and loaded on first use of the type.
		/// </summary>
		private static readonly ResourceDictionary _imageSource = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/CI.MainAppResources;component/Images/UI/ImageResources/C_Cursor.xaml") };
		public PGCursorButton() : base()
		{
			Content = new Image
			{
				Source = (ImageSource)_imageSource["C_Cursor_16x16"]
			};
		}
	}
}
