using System;
using System.Globalization;
using System.Windows.Media;

namespace PrideZa.SettingsUI.Converter
{
    public partial class StringToPathConverter
	{
		/// <summary>
		/// Turns path markup (e.g. "M 0,0 L 10,10") into the geometry a Path draws; no text gives no
		/// geometry.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is string text && !string.IsNullOrWhiteSpace(text) ? Geometry.Parse(text) : null;
		}
	}
}
