using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVENO.UI.Common.Converters
{
    /// <summary>
    /// Shows one flag (the parameter) of a flags value as a check: true when the value holds it.
    /// Back, a check sets or clears that flag in the value last shown, so one converter serves the
    /// buttons of all the flags of one value.
    /// </summary>
    public class EnumFlagsToBooleanConverter : IValueConverter
    {
        private Enum target;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Enum flags) || !(parameter is Enum flag))
            {
                return false;
            }

            target = flags;
            return flags.HasFlag(flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (target == null || !(parameter is Enum flag) || !(value is bool isChecked))
            {
                return Binding.DoNothing;
            }

            long bits = System.Convert.ToInt64(target);
            long bit = System.Convert.ToInt64(flag);
            bits = isChecked ? bits | bit : bits & ~bit;
            target = (Enum)Enum.ToObject(target.GetType(), bits);
            return target;
        }
    }
}
