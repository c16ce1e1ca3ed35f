/*
 * Chooses the template for a context menu item view model by its runtime type, using the two
 * templates set from XAML. Any other item, including null, falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems;

namespace GALVENO.UI.Common.Controls.Tree.DataTemplates;

public class ContextMenuItemDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate GenericContextMenuItemViewModelTemplate { get; set; }

    public DataTemplate CheckContextMenuItemViewModelTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // The check pattern is tested first, so an object matching both patterns gets the check
        // template.
        return item switch
               {
                   CheckContextMenuItemViewModel => CheckContextMenuItemViewModelTemplate,
                   GenericContextMenuItemViewModel => GenericContextMenuItemViewModelTemplate,
                   _ => base.SelectTemplate(item, container),
               };
    }
}
