/*
 * Copies a bound collection into a new list typed as IMatReinforcement for a one-way WPF binding.
 * Every element must be an IMatReinforcementSIA, and a null element stops the conversion with an
 * exception. ConvertBack always throws.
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
using GALVENO.StructModel.Libraries.Material.SIA;

namespace GALVENO.UI.StructModel.Libraries.Material.Filter
{
  public class MaterialSIAReinfFilter : IValueConverter, INotifyPropertyChanged
  {
    public MaterialSIAReinfFilter()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      IEnumerable val = value as IEnumerable;
      if (val != null)
      {
        List<IMatReinforcement> list = new List<IMatReinforcement>();

        // The loop casts to IMatReinforcementSIA. A non-SIA element throws InvalidCastException,
        // and a null element passes the cast but is rejected by the check below.
        foreach(IMatReinforcementSIA mat in val)
        {
          if (mat != null)
          {
            list.Add(mat);
          }
          else
          {
            throw new NotImplementedException("Collection contains object which does not implements interface IMatReinforcement!");
          }
        }

        return list;
      }

      // A null or non-enumerable value returns null instead of an empty list.
      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException("This converter converts only in one direction");
    }

    /// <summary>
    /// Raises PropertyChanged with null arguments, so no property name is reported to subscribers.
    /// </summary>
    protected virtual void OnFilterUpdated()
    {
      PropertyChanged?.Invoke(this, null);
    }
  }
}
