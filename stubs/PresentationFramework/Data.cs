// Stands in for System.Windows.Data.IValueConverter and ValueConversionAttribute of the .NET
// Framework assembly PresentationFramework (WPF), for running the tests under Mono.
using System;
using System.Globalization;

namespace System.Windows.Data
{
	public interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);

		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class ValueConversionAttribute : Attribute
	{
		public ValueConversionAttribute(Type sourceType, Type targetType)
		{
			SourceType = sourceType;
			TargetType = targetType;
		}

		public Type SourceType { get; }

		public Type TargetType { get; }

		public Type ParameterType { get; set; }
	}
}
