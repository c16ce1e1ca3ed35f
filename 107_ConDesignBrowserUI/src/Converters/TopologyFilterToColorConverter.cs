/*
 * Chooses one of two brushes for a TopologyFilter: MatchParameterColor when the bound value equals
 * the filter passed as the converter parameter, and DefaultColor otherwise. This lets one
 * converter highlight whichever filter option is active.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ConDesignBrowserUI.ViewModel;
using System.Windows.Media;

namespace ConDesignBrowserUI.Converters
{
	/// <summary>
	/// Converts <see cref="TopologyFilter"/> to color.
	/// </summary>
	public sealed class TopologyFilterToColorConverter : IValueConverter
	{
		private static IValueConverter instance;

		public static IValueConverter Instance => instance ?? (instance = new TopologyFilterToColorConverter());

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var obj = (TopologyFilter)value;
			// Both value and parameter are unboxed to TopologyFilter, so each must be a boxed
			// TopologyFilter or the cast throws.
			if (obj == (TopologyFilter)parameter)
			{
				return MatchParameterColor;
			}

			return DefaultColor;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Both brushes start null and must be assigned before use, or the binding gets null.
		/// </summary>
		public SolidColorBrush MatchParameterColor { get; set; }

		public SolidColorBrush DefaultColor { get; set; }
	}
}
