using System;
using System.ComponentModel;
using System.Globalization;

namespace PrideZa.Translation
{
	/// <summary>
	/// Enum converter that shows a value as its text in <see cref="Resources"/>, looked up under
	/// "EnumType_Value"; a value without text shows its name.
	/// </summary>
	public class LocalizedEnumConverter : EnumConverter
	{
		public LocalizedEnumConverter(Type type)
			: base(type)
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
			{
				return GetText(value, culture) ?? base.ConvertTo(context, culture, value, destinationType);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		private string GetText(object value, CultureInfo culture)
		{
			return Resources.ResourceManager.GetString(EnumType.Name + "_" + Enum.GetName(EnumType, value), culture);
		}
	}
}
