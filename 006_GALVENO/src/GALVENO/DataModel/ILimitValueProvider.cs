/*
 * Supplies a WPF ValidationRule for a named property of an owner object, with an optional
 * converter.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.DataModel
{
    public interface ILimitValueProvider
    {
        ValidationRule GetValidator(object propertyOwner, string propertyName, IValueConverter converter = null);
    }
}
