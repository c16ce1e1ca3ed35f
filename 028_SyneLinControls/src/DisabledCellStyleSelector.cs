using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SyneLin.Controls
{
  /// <summary>
  /// Selects style of cell according to the underlying view model
  ///  http://www.telerik.com/help/silverlight/gridview-styling-columns-based-on-conditions.html.
  /// </summary>
  public class DisabledCellStyleSelector : StyleSelector
  {
    /// <summary>
    /// Bind this property to a boolean property in the View model to enable or disable cells.
    /// </summary>
    public string IsCellEnabledBindingPath { get; set; }

    /// <summary>
    /// Determines styles for cell containers.
    /// </summary>
    public override Style SelectStyle(object item, DependencyObject container)
    {
      if (item != null)
      {
        // A null or empty IsCellEnabledBindingPath makes GetProperty throw, so the path must be
        // set before any cell is styled.
        PropertyInfo isEnabledProperty = item.GetType().GetProperty(IsCellEnabledBindingPath);
        if (isEnabledProperty != null)
        {
          // A missing property or a null value falls through to the base style, so cells are
          // disabled only when the property reads exactly false.
          object isCellEnabled = isEnabledProperty.GetValue(item, null);
          // If path is not defined, validation method does not set caption - cell is enabled.
          if (isCellEnabled != null && (bool)isCellEnabled == false)
          {
            // Returns null when no DisabledCellStyle resource is reachable from the container, and
            // throws if the container is not a FrameworkElement.
            return (Style)(container as FrameworkElement).TryFindResource("DisabledCellStyle");
          }
        }
      }

      return base.SelectStyle(item, container);
    }
  }
}
