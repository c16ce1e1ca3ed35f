using System.Windows;
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;

namespace GALVENO.UI.Common.Controls.Tree.DataTemplates;

/// <summary>
/// Picks the tree item template from the item's runtime type, with subclasses matching too. The
/// checkbox type is tested before the generic one, and anything else goes to the base selector.
/// </summary>
public class TreeDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate GenericTreeViewModelTemplate { get; set; }

    public DataTemplate CheckBoxTreeViewModelTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // item must not be null, since GetType is called on it.
        if (typeof(CheckBoxTreeItemViewModel).IsAssignableFrom(item.GetType()))
        {
            return CheckBoxTreeViewModelTemplate;
        }
        
        if (typeof(GenericTreeItemViewModel).IsAssignableFrom(item.GetType()))
        {
            return GenericTreeViewModelTemplate;
        }

        return base.SelectTemplate(item, container);
    }
}
