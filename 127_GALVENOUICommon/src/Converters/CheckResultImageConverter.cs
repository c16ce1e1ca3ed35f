/*
 * Maps a CheckResult to a 16x16 icon loaded from the main application's XAML resources. Each
 * result's image is kept in a static dictionary shared by all instances, so later conversions of
 * the same result reuse it instead of loading the resource again.
 */
using System.Collections.Generic;
using System.Windows.Data;
using GALVENO.Results.Checks;
using GALVENO.UI.Common.Controls.ItemsTree.Helpers;

namespace GALVENO.UI.Common.Converters
{
	[System.Windows.Data.ValueConversion(sourceType: typeof(CheckResult), targetType: typeof(System.Windows.Media.ImageSource))]
	public class CheckResultImageConverter : IValueConverter
	{
		/// <summary>
		/// Null is cached too, so a result that has no icon is also looked up only once.
		/// </summary>
		private static readonly Dictionary<CheckResult, System.Windows.Media.ImageSource> cache = new Dictionary<CheckResult, System.Windows.Media.ImageSource>();
		private static IValueConverter instance;
		/// <summary>
		/// Creates one shared instance on first access, for callers that need the converter from
		/// code.
		/// </summary>
		public static IValueConverter Instance => instance ?? (instance = new CheckResultImageConverter());

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is not CheckResult result)
			{
				return null;
			}

			if (!cache.TryGetValue(result, out var image))
			{
				string xaml = ResourceXamlFor(result);
				image = xaml is null ? null : ImageSourceHelper.FromMainAppResources(xaml, IconSize.S16x16);
				cache[result] = image;
			}
			return image;
		}

		/// <summary>
		/// Ok and Checked share the checkmark icon. Any other unlisted result gets null, which
		/// Convert returns as no image.
		/// </summary>
		private static string ResourceXamlFor(CheckResult result)
		{
			return result switch
			{
				CheckResult.Ok or CheckResult.Checked => "C_Summary_Checkmark.xaml",
				CheckResult.Error => "C_Summary_Error.xaml",
				CheckResult.Information => "C_Summary_Info.xaml",
				_ => null,
			};
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new System.NotImplementedException();
		}
	}
}
