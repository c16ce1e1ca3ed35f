/*
 * EnumDisableButtonBooleanConverter turns an enum value into a bool by testing it against the
 * member named in the converter parameter, and converts back by parsing that name. SelectedItem is
 * a plain id and name pair.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using GALVENO.Common;
using GALVENO.DataModel;

namespace PrideZa.ConProjectManager;

public class EnumDisableButtonBooleanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Without a string parameter, both directions return DependencyProperty.UnsetValue.
        var enumValue = parameter as string;
        if (enumValue == null)
        {
            return DependencyProperty.UnsetValue;
        }

        // Parses the parameter as a member of the value's own enum type. With a flags enum where A
        // is 1 and B is 2, value A|B (3) and parameter "B" give true, and a zero-valued member
        // always gives true.
        var testEnum = Enum.Parse(value.GetType(), enumValue);
        return (value as Enum).HasFlag(testEnum as Enum);

    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var enumValue = parameter as string;

        if (enumValue == null)
        {
            return DependencyProperty.UnsetValue;
        }

        // Ignores the incoming value and returns the parameter's member of targetType whenever the
        // parameter is a string.
        return Enum.Parse(targetType, enumValue);
    }
}

public class SelectedItem
{
    public SelectedItem(int Id, string Name)
    {
        this.Id = Id;
        this.Name = Name;
    }

    public int Id { get; set; }

    public string Name { get; set; }
}
