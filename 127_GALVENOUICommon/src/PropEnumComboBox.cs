/*
 * Gives a ComboBox its bindings from a PropListEnumItem that arrives as its DataContext.
 * SelectedValue binds to the item's PropertyPath, resolved on the item's own DataContext.
 * ItemsSource, IsEnabled and SelectedItem bind to the item's properties of the same names. Any
 * other DataContext is ignored, so bindings made earlier stay in place.
 */
using GALVENO.DataModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
  /// <summary>
  /// ComboBox with wraped PropListEnumItem object to pass binding information through.
  /// </summary>
  public class PropEnumComboBox : ComboBox
  {
    #region Constructor

    public PropEnumComboBox() : base()
    {
      // The handler is static and recovers the control by casting sender.
      this.DataContextChanged += OnDataContextChanged;
    }

    #endregion

    #region Event handlers

    private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      PropEnumComboBox ctrl = sender as PropEnumComboBox;
      PropListEnumItem item = null;

      // Comparing the new and old values as objects skips re-binding when the same item instance
      // is assigned again.
      if (e.NewValue != null && e.NewValue != e.OldValue) {
        if (e.NewValue is PropListEnumItem) {
          item = e.NewValue as PropListEnumItem;
        }
      }

      if (ctrl != null && item != null) {
        ctrl.SetControlBinding(item);
      }
    }
    #endregion

    #region Private methods

    private void SetControlBinding(PropListEnumItem item)
    {
      // check the item property path
      string dpPath = item.PropertyPath;
      // A null path returns before any binding is made, so none of the four bindings is set.
      if (dpPath == null) {
        return;
      }

      // selected value bind - source item property
      Binding bind = new Binding(dpPath);
      // The source is the item's DataContext rather than the item itself, so a path such as
      // "Color" reads item.DataContext.Color.
      bind.Source = item.DataContext;
      SetBinding(SelectedValueProperty, bind);

      // items source bind - this property
      bind = new Binding("ItemsSource");
      bind.Source = item;
      SetBinding(ItemsSourceProperty, bind);

      bind = new Binding("IsEnabled");
      bind.Source = item;
      SetBinding(IsEnabledProperty, bind);

      bind = new Binding("SelectedItem");
      bind.Source = item;
      SetBinding(SelectedItemProperty, bind);
    }
    #endregion
  }
}
