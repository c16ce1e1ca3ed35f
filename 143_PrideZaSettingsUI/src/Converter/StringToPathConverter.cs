/*
 * Makes the converter one-way: converting a target value back always throws
 * NotImplementedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PrideZa.SettingsUI.Converter
{
    public partial class StringToPathConverter : IValueConverter
	{
		/// <inheritdoc/>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
