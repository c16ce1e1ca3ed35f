/*
 * Converts a three-component point to and from text, formatting each coordinate through the
 * supplied converter and separating them with the given character.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using SyneLin.OpenModel.Geometry3D;
using Point3D = SyneLin.OpenModel.Geometry3D.Point3D;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class Point3DHelper
	{
		public static Point3D FromString(string value, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			string[] parts = value.Split(new char[1] { valueSeparator }, StringSplitOptions.RemoveEmptyEntries);
			// Reading passes the converterParameter and culture arguments on,
			// as writing does.
			double x = (double)converter.ConvertBack(parts[0], typeof(double), converterParameter, culture);
			// Missing Y and Z read as 0 and parts beyond the third are ignored, so "1 2" gives (1,
			// 2, 0); text with no non-empty part throws IndexOutOfRangeException at parts[0].
			double y = 0.0;
			if (parts.Length >= 2)
			{
				y = (double)converter.ConvertBack(parts[1], typeof(double), converterParameter, culture);
			}
			double z = 0.0;
			if (parts.Length >= 3)
			{
				z = (double)converter.ConvertBack(parts[2], typeof(double), converterParameter, culture);
			}
			return new Point3D
			{
				X = x,
				Y = y,
				Z = z
			};
		}

		/// <summary>
		/// Always writes all three coordinates, zeros included, so a point read from "1" is written
		/// back as three values.
		/// </summary>
		public static string ToMyString(this Point3D point, char valueSeparator, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			object x = converter.Convert(point.X, typeof(string), converterParameter, culture);
			object y = converter.Convert(point.Y, typeof(string), converterParameter, culture);
			object z = converter.Convert(point.Z, typeof(string), converterParameter, culture);
			return $"{x}{valueSeparator}{y}{valueSeparator}{z}";
		}
	}
}
