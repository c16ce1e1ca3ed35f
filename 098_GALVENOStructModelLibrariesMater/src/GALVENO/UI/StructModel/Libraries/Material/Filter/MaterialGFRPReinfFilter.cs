/*
 * Copies a bound collection into a new list typed as IMatReinforcement for a one-way WPF binding.
 * Every element must be an IMatReinforcementGFRP, and a null element stops the conversion with an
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
using GALVENO.StructModel.Libraries.Material.GFRP;

namespace GALVENO.UI.StructModel.Libraries.Material.Filter
{
  public class MaterialGFRPReinfFilter : IValueConverter, INotifyPropertyChanged
  {
    public MaterialGFRPReinfFilter()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      IEnumerable val = value as IEnumerable;
      if (val != null)
      {
        List<IMatReinforcement> list = new List<IMatReinforcement>();

        // Each element is cast to IMatReinforcementGFRP. An element of another reinforcement type
        // throws InvalidCastException, while a null element passes the cast and is rejected in the
        // else branch.
        foreach(IMatReinforcementGFRP mat in val)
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

      // A null or non-enumerable value returns null, so the binding target receives no list at
      // all.
      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException("This converter converts only in one direction");
    }

    /// <summary>
    /// Passes null event arguments, so subscribers get no property name. A subclass may override
    /// this to change the notification.
    /// </summary>
    protected virtual void OnFilterUpdated()
    {
      PropertyChanged?.Invoke(this, null);
    }
  }
}
