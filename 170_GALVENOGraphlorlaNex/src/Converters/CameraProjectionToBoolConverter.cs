/*
 * Converts a CameraProjection to a bool and back for WPF bindings. True means Perspective and
 * false means Orthographic, so Orthographic maps to false and false maps back to Orthographic.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVENO.GraphlorlaNex.Converters
{
	public sealed class CameraProjectionToBoolConverter : IValueConverter
	{
		/// <summary>
		/// Created on the first read of Instance and reused on later reads.
		/// </summary>
		static IValueConverter instance;
		public static IValueConverter Instance => instance ?? (instance = new CameraProjectionToBoolConverter());

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var enumValue = (GraphlorlaNex.CameraProjection)value;
			return enumValue == CameraProjection.Perspective;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (bool)value ? CameraProjection.Perspective : CameraProjection.Orthographic;
		}
	}
}
