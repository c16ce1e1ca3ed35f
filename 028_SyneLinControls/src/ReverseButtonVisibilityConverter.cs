/*
 * Gives Visible only when the first value is true and the second is Visible or not a Visibility at
 * all; otherwise gives Collapsed.
 */
namespace SyneLin.Controls
{
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Data;

	class ReverseButtonVisibilityConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			var isEnabled = (bool)values[0];
			var isVisible = values[1] is Visibility ? (Visibility)values[1] == Visibility.Visible : true;
			return isEnabled && isVisible ? Visibility.Visible : Visibility.Collapsed;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
