/*
 * Builds localized validation messages by filling resource format strings with the given values.
 * When a value converter is passed, the value is shown as the converter's "default" text, a space,
 * then its "signOnly" text; otherwise the raw value is used.
 */
using System.Windows.Data;
using GALVENO.UI.Common.Properties;

namespace GALVENO.UI.Common.Mvvm
{
	/// <summary>
	/// Helper for creating standard <see cref="System.Windows.Controls.ValidationRule"/> messages.
	/// </summary>
	public static class ValidationMessageHelper
	{
		public static string ValueMustBeGreaterThanZero => Resources.ValueMustBeGreaterThanZero;

		public static string OutOfRange<T>(T value, T min, T max)
		{
			return string.Format(Resources.ValueIsOutOfRange, value, min, max);
		}

		public static string ValueMustBeSpecificNumber<T>(T? value, IValueConverter? unit = null)
		{
			// The cast to object? gives both branches of the conditional one common type.
			var val = unit != null ? ToString(value, unit) : (object?)value;
			return string.Format(Resources.ValueMustBeSpecificNumber, val);
		}

		public static string ValueMustBeGreaterThan<T>(T min, IValueConverter? unit = null)
		{
			var val = unit != null ? ToString(min, unit) : (object?)min;
			return string.Format(Resources.ValueMustBeGreaterThanFormat, val);
		}

		public static string ValueMustBeLesserThan<T>(T max, IValueConverter? unit = null)
		{
			var val = unit != null ? ToString(max, unit) : (object?)max;
			return string.Format(Resources.ValueMustBeLesserThanFormat, val);
		}

		private static object ToString<T>(T? min, IValueConverter unit)
		{
			// The converter is called twice with different parameters, and the two results are
			// joined by one space.
			var valueString = unit.Convert(min, typeof(string), "default", null);
			var unitString = unit.Convert(min, typeof(string), "signOnly", null);
			return $"{valueString} {unitString}";
		}
	}
}
