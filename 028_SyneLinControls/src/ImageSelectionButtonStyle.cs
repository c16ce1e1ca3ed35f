using System.Text;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace SyneLin.Controls
{
  /// <summary>
  /// Helper class for creation a Button style adapted to image size
  /// </summary>
  public static class ImageSelectionButtonStyle
  {
    /// <summary>
    /// Tells if the active application theme is Windows8Theme aka metro theme
    /// </summary>
    /// <param name="sizeBmp">Image size</param>
    /// <param name="margin">Margin of image</param>
    /// <returns>Resource dictionary with button style</returns>
    public static ResourceDictionary GetRadButtonStyle(System.Windows.Size sizeBmp, int margin)
    {
      bool isMetro = false;
      // Only an exact Windows8Theme counts; themes derived from it are treated as non-metro.
      if (StyleManager.ApplicationTheme != null && StyleManager.ApplicationTheme.GetType() == typeof(Windows8Theme))
      {
        isMetro = true;
      }

      return CreateRadButtonStyle(!isMetro, sizeBmp, margin);
    }

    /// <summary>
    /// Create new Resource dictionary with button style for given parameters.
    /// </summary>
    /// <param name="withoutMetro">
    /// If set to <c>true</c> returns layout without metro effect.</param>
    /// <param name="sizeBmp">Image size</param>
    /// <param name="margin">Margin of image</param>
    /// <returns>Resource dictionary with button style</returns>
    private static ResourceDictionary CreateRadButtonStyle(bool withoutMetro, Size sizeBmp, int margin)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("<ResourceDictionary ");
      sb.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
      sb.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
      sb.Append("xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'>");

      if (withoutMetro)
      {
        // remove blue shine color - this is master palette color 
        // but it does not effect darker style which color is hardpointed in every skin
        // there is a darker border color in the middle column property PressedBorderBrush of telerik:RadButton
        Windows8Palette.Palette.BasicColor = Color.FromArgb(255, 240, 240, 240);
        
        sb.Append("<Style TargetType='telerik:RadButton' BasedOn='{StaticResource {telerik:ThemeResourceKey ThemeType=telerik:Windows8Theme, ElementType=telerik:RadButton}}'>");
      }
      else
      {
        sb.Append("<Style TargetType='telerik:RadButton'>");
      }

      // Size is the image plus the margin on both sides; a 32x32 image with margin 4 gives a 40x40
      // button. Values are formatted with the current culture, so a decimal comma could make the
      // XAML fail to parse.
      sb.Append(string.Format("<Setter Property='Margin' Value='{0}' />", margin));
      sb.Append(string.Format("<Setter Property='Height' Value='{0}' />", sizeBmp.Height + 2 * margin));
      sb.Append(string.Format("<Setter Property='Width' Value='{0}' />", sizeBmp.Width + 2 * margin));
      sb.Append("</Style>");
      sb.Append("</ResourceDictionary>");
      // Built as XAML text so the BasedOn theme key can be resolved by the parser.
      return (ResourceDictionary)XamlReader.Parse(sb.ToString());
    }
  }
}
