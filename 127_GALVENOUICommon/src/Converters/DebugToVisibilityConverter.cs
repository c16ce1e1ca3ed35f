/*
 * Binding converter that ignores every input and always returns Visibility.Collapsed, keeping
 * bound elements hidden; ConvertBack throws NotSupportedException, so only one-way bindings work.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace GALVENO.UI.Common.Converters
{
	public sealed class DebugToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Visibility.Collapsed;

		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
