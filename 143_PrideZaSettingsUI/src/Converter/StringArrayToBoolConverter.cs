/*
 * Maps a bound value to a Visibility: Visible only for a string array of exactly two elements, and
 * Collapsed for anything else, including null. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Resources;
using System.Windows.Data;

using GALVENO.Common.UnitConverters;

namespace PrideZa.SettingsUI.Converter
{
    public class StringArrayToBoolConverter : IValueConverter
	{
        private static IValueConverter instance;

        /// <summary>
        /// Creates a single shared instance on first access and returns that same instance
        /// afterwards.
        /// </summary>
        public static IValueConverter Instance => instance ?? (instance = new StringArrayToBoolConverter());

        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is string[] anchorTypes && anchorTypes.Length == 2)
				return Visibility.Visible;

			return Visibility.Collapsed;
		}

        /// <inheritdoc/>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
