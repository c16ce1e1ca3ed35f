/*
 * Converts a two-component point to and from text: X and Y are formatted through the converter and
 * joined by the separator, then parsed back the same way.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class PointClassHelper
	{
		public static string ToMyString(this GALVENO.UI.Common.PointClass point, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			object x = converter.Convert(point.X, typeof(string), converterParameter, culture);
			object y = converter.Convert(point.Y, typeof(string), converterParameter, culture);
			return $"{x}{valueSeparator}{y}";
		}

		public static GALVENO.UI.Common.PointClass FromString(string value, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			string[] parts = value.Split(new char[1] { valueSeparator }, StringSplitOptions.RemoveEmptyEntries);
			// Reading passes the caller's converter parameter and culture to the converter,
			// as writing does.
			double x = (double)converter.ConvertBack(parts[0], typeof(double), converterParameter, culture);
			// A missing Y reads as 0 and any part past the second is ignored, so with a space
			// separator "5" gives (5, 0) and "1 2 3" gives (1, 2).
			double y = 0.0;
			if (parts.Length >= 2)
			{
				y = (double)converter.ConvertBack(parts[1], typeof(double), converterParameter, culture);
			}
			return new GALVENO.UI.Common.PointClass(x, y);
		}
	}
}
