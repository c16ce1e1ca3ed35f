/*
 * Turns a bound collection into a new List of IMatPrestressSteel for a one-way WPF binding,
 * keeping element order. A null element, or one of another type, makes Convert throw. ConvertBack
 * is unsupported, and OnFilterUpdated is the only place PropertyChanged is raised.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.ComponentModel;
using System;
using System.Globalization;
using System.Windows;
using System.Collections.ObjectModel;

using GALVENO.StructModel.Libraries.Material;
using GALVENO.UI.StructModel.Libraries.Material;

namespace GALVENO.UI.StructModel.Libraries.Material.Filter
{
  public class MaterialSIATendonFilter : IValueConverter, INotifyPropertyChanged
  {
    public MaterialSIATendonFilter()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      IEnumerable val = value as IEnumerable;
      // The list is allocated even when value is not enumerable, but it is returned only from the
      // branch below.
      List<IMatPrestressSteel> tendonMaterials = new List<IMatPrestressSteel>();
      if (val != null)
      {
        // The cast to IMatPrestressSteel throws InvalidCastException for a foreign element before
        // the null check runs.
        foreach (IMatPrestressSteel item in val)
        {
          if (item != null)
          {
            tendonMaterials.Add(item);
          }
          else
          {
            throw new NotImplementedException("Collection contains object which does not implements interface IMatPrestressSteel!");
          }
        }
        return tendonMaterials;
      }

      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException("This converter converts only in one direction");
    }

    /// <summary>
    /// Subscribers receive null event arguments, so no property name is reported.
    /// </summary>
    protected virtual void OnFilterUpdated()
    {
      PropertyChanged?.Invoke(this, null);
    }
  }
}
