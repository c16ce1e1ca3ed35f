using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.UI.Common.Converters
{
	/// <summary>
	/// Boolean logic AND over multiple input values, converted to <see cref="Visibility"/>.
	/// Accepts an optional comma-separated string converter parameter to apply inverted logic
	/// to any number of sources, where the number of strings should match the number of sources.
	/// </summary>
	/// <example>
	/// Binding in XAML:
	/// <code lang="xml">
	///   <TextBlock>
	///     <TextBlock.Visibility>
	///       <MultiBinding Converter="{StaticResource BooleanConjunctionToVisibilityConverter}" ConverterParameter=",!">
	///         <Binding Path="PropertyOne" />
	///         <Binding Path="PropertyTwo" />
	///       </MultiBinding>
	///     </TextBlock.Visibility>
	///   </TextBlock>
	/// </code>
	///	If source 1 is true and source 2 is false, the result is <see cref="Visibility.Visible"/>,
	///	otherwise the result is <see cref="Visibility.Collapsed"/>.
	/// </example>
	[ValueConversion(sourceType: typeof(bool), targetType: typeof(Visibility))]
	public class BooleanConjunctionToVisibilityConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Only Visibility targets are supported; any other target type is a binding setup
			// error and throws rather than returning a value.
			if (targetType != typeof(Visibility)) throw new InvalidOperationException("The target must be a System.Windows.Visibility");

			// If any source is not yet a bool (unset or a binding error), the current target value
			// is left unchanged instead of hiding or showing.
			if (values.Any(v => !(v is bool)))
			{
				return Binding.DoNothing;
			}

			// No parameter gives an array of nulls, so every source is tested as non-inverted.
			// With ",!" the first source must be true and the second false.
			var conditions = parameter?.ToString().Split(',') ?? new string[values.Length];

			// Zip stops at the shorter sequence, so sources beyond the parameter count are not
			// checked, and extra parameter entries are ignored.
			foreach (var pair in values.Zip(conditions, (v, p) => new { Value = v, Parameter = p }))
			{
				if (((bool)pair.Value && pair.Parameter == "!") ||
					(!(bool)pair.Value && pair.Parameter != "!"))
				{
					return Visibility.Collapsed;
				}
			}

			// Every checked pair passed; with zero sources the result is Visible.
			return Visibility.Visible;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
