/*
 * Multi-value converter that forwards to an IValueConverter supplied inside the bound values:
 * index 1 is the value, index 2 the converter and index 3 its parameter. Convert keeps the
 * converter and parameter in fields for ConvertBack to reuse, so ConvertBack relies on an earlier
 * Convert call on the same instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.Convertors
{
    internal class CorrectTypeConverter : IMultiValueConverter
    {
        private IValueConverter valueConverter;

        private object converterParameter;

        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value[2] == null)
            {
                return null;
            }

            this.valueConverter = value[2] as IValueConverter;
            this.converterParameter = value[3];

            // A null parameter is replaced with the string "default" in both directions.
            if (value[3] != null)
            {
                return (value[2] as IValueConverter).Convert(value[1], targetType, value[3], culture);
            }

            return (value[2] as IValueConverter).Convert(value[1], targetType, "default", culture);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            if (this.converterParameter != null)
            {
                return new[] { this.valueConverter.ConvertBack(value, targetType[1], this.converterParameter, culture) };
            }

            return new[] { this.valueConverter.ConvertBack(value, targetType[1], "default", culture) };
        }
    }
}
