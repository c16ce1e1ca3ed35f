/*
 * Gives IdeaComboItem entries the combo item template, found from the cell that
 * DataGridTemplateSelector last stored, so that selector must have run first; other items fall
 * back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.Selectors;

public class ComboBoxTemplateSelector : DataTemplateSelector
{
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        if (item is IdeaComboItem)
            return DataGridTemplateSelector.DataGridCell.FindResource("IdeaComboBoxItemTemplate") as DataTemplate;
        return base.SelectTemplate(item, container);
    }
}
