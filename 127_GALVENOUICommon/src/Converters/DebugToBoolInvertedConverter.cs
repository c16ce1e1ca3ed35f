/*
 * Binding converter that ignores its input, parameter and culture and always yields boxed true;
 * ConvertBack throws NotSupportedException, so only one-way bindings work.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace GALVENO.UI.Common.Converters
{
	public sealed class DebugToBoolInvertedConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return true;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
