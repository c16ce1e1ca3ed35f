/*
 * Turns text into WPF points. Tokens split on spaces, semicolons, tabs and line breaks are read in
 * pairs as x and y. Each coordinate goes back through the optional unit converter.
 */
using GALVENO.SceneDrw2D;
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
	public static class PointHelper
	{
		public static Point[] Parse(string source, IValueConverter unit)
		{
			char[] separator = new char[] { ' ', ';', '\r', '\t', '\n' };

			String[] values = source.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			// An odd trailing token is dropped, so "1 2 3" gives one point (1,2).
			Point[] points = new Point[values.Length / 2];
			double x, y;
			NumberStyles nStyle = NumberStyles.Any;
			for (int k = 1, p = 0; k < values.Length; k += 2, p++)
			{
				// Commas become decimal points, so "1,5" parses as 1.5 and commas cannot separate
				// values.
				string xString = values[k - 1].Replace(',', '.');
				string yString = values[k].Replace(',', '.');
				if(!Double.TryParse(xString, nStyle, CultureInfo.InvariantCulture, out x) || !Double.TryParse(yString, nStyle, CultureInfo.InvariantCulture, out y)) 
				{
					throw new IOException(source);
				}
				if (unit != null)
				{
					x = (double)unit.ConvertBack(x, typeof(double), null, CultureInfo.InvariantCulture);
					y = (double)unit.ConvertBack(y, typeof(double), null, CultureInfo.InvariantCulture);
				}
				points[p] = new Point(x, y);
			}

			return points;
		}
	}
}
