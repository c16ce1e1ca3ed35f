using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace GALVENO.UI.Common.Converters
{
    /// <summary>
    /// Check if <see cref="IEnumerable"/> elements count equals to <see cref="int"/> value.
    /// </summary>
    public class IEnumerableCountToBooleanConverter : IValueConverter
    {
        private static IValueConverter instance;

        /// <summary>
        /// Gets a static instance of the converter.
        /// </summary>
        public static IValueConverter Instance
        {
            get { return instance ?? (instance = new IEnumerableCountToBooleanConverter()); }
        }

        /// <summary>
        /// Convert to boolean value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int counts; a string parameter from XAML, such as "2", falls back to 0,
            // so the converter then tests for emptiness.
            int requiredCount = parameter is int ? (int)parameter : default(int);

            ICollection collection = value as ICollection;
            // ICollection gives Count without enumerating, avoiding a full pass over large
            // collections.
            if (collection != null) return collection.Count == requiredCount;
            IEnumerable enumerable = value as IEnumerable;
            if (enumerable != null)
            {
                int count = 0;
                // Fallback for lazy sequences: every element is walked, and the enumerator is
                // never disposed.
                IEnumerator enumerator = enumerable.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    count++;
                }

                return count == requiredCount;
            }

            // DoNothing leaves the target unchanged for null or non-enumerable values instead of
            // forcing false.
            return Binding.DoNothing;
        }

        /// <summary>
        /// No implementation in current converter.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
