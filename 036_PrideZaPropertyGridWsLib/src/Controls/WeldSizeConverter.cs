/*
 * Converts a double for binding by dividing it by a factor on the way to the view and multiplying
 * by it on the way back, so the two directions undo each other.
 */
using System;
using System.Windows.Data;
using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	internal class WeldSizeConverter : IValueConverter
	{
		public WeldSizeType WeldSizeType { get; set; }

		public WeldTypeCode WeldTypeCode { get; set; }

		public double ConversionKoef
		{
			get
			{
				// For example, with the factor 0.5·√2 ≈ 0.7071, Convert turns 5 into about 7.07
				// and ConvertBack turns that back into 5.
				return (this.WeldSizeType.IsThroatThickness() && !this.WeldTypeCode.IsPJP()) ?
					1d : 0.5 * Math.Sqrt(2);
			}
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return (double)value / ConversionKoef;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return (double)value * ConversionKoef;
		}
	}
}
