/*
 * Turns a FlagAlignment into a VerticalAlignment or a HorizontalAlignment, depending on the
 * binding's target type. For example, Top|Left yields Top for a vertical target and Left for a
 * horizontal one.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.ControlLibraryWpf.Controls
{
    /// <summary>
    /// Converter
    /// </summary>
    [ValueConversion(typeof(FlagAlignment), typeof(Enum))]
    public class AlignConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a FlagAlignment fails this cast.
            FlagAlignment direction = (FlagAlignment) value;

            if(targetType == typeof(VerticalAlignment))
            {
                VerticalAlignment vertical = VerticalAlignment.Center;
                // Top takes precedence over Botttom when both are set. If neither flag is set, the
                // result stays Center.
                if ((direction & FlagAlignment.Top) != 0)
                {
                    vertical = VerticalAlignment.Top;
                }
                else if ((direction & FlagAlignment.Botttom) != 0)
                {
                    vertical = VerticalAlignment.Bottom;
                }

                return vertical;
            }

            if(targetType == typeof(HorizontalAlignment))
            {
                HorizontalAlignment horizontal = HorizontalAlignment.Center;
                // Left takes precedence over Right. Having no horizontal flag gives Center.
                if ((direction & FlagAlignment.Left) != 0)
                {
                    horizontal = HorizontalAlignment.Left;
                }
                else if ((direction & FlagAlignment.Right) != 0)
                {
                    horizontal = HorizontalAlignment.Right;
                }

                return horizontal;
            }
            // Any target type other than the two alignment types is rejected.
            throw new InvalidOperationException("The target must be a System.Windows.Alignment");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The conversion is one-way only.
            throw new NotSupportedException();
        }
    }
}
