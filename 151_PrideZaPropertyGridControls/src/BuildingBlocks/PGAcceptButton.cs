/*
 * A button whose content is a 16x16 checkmark image taken from a shared resource dictionary and
 * whose tooltip is a localized string.
 */
using PrideZa.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGAcceptButton : PGButton 
	{
		/// <summary>
		/// Static, so the dictionary is loaded once for the type and shared by every instance. A
		/// load failure surfaces as a type initialization error on first construction.
		/// </summary>
		private static readonly ResourceDictionary _imageSource = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/CI.MainAppResources;component/Images/UI/ImageResources/C_Checkmark_for_confirmation_button.xaml") };
		public PGAcceptButton() : base()
		{
			Content = new Image
			{
				Source = (ImageSource)_imageSource["C_Checkmark_for_confirmation_button_16x16"]
			};
			ToolTip = PrideZa.Translation.Resources.DxfDictionary_DxfAcceptCommandTTD;
		}
	}
}
