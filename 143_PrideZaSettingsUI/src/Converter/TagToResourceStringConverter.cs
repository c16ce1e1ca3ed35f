/*
 * Uses the bound value's text as a key into the assembly's localized string resources and returns
 * the translation. When no entry exists or it is empty, it falls back to the key text itself.
 * Converting back throws.
 */
using System;
using System.Globalization;
using PrideZa.SettingsUI.Properties;
using System.Windows.Data;

namespace PrideZa.SettingsUI.Converter
{
    public class TagToResourceStringConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // GetString without a culture resolves against the current UI culture rather than the
            // culture argument, so a tag "Bolts" returns that culture's "Bolts" string.
            string resourceString = Resources.ResourceManager.GetString(value.ToString());
            if (String.IsNullOrEmpty(resourceString))
            {
                return (value.ToString());
            }


            return resourceString;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
