/*
 * Chooses an editor template for a property-grid cell from the type of the cell's data context,
 * and resolves each template by resource key from the enclosing DataGridCell. Every selection
 * stores that cell in a static property, which ComboBoxTemplateSelector later reads, so the most
 * recently selected cell is shared by all grids. The item argument itself is not inspected.
 */
using PropertyGrid.Models.PropertyItemModels;
using System.Windows;
using System.Windows.Controls;
using PropertyGrid.Behaviour;

namespace PropertyGrid.Selectors;

public class DataGridTemplateSelector : DataTemplateSelector
{
    /// <summary>
    ///     Data grid cell which is in Edit Mode
    /// </summary>
    public static DataGridCell DataGridCell { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        // FindParent walks up from the container, and the result is dereferenced at once, so the
        // container must sit inside a DataGridCell.
        DataGridCell = SplitterOnGridCellBehaviour.FindParent<DataGridCell>(container);
        var dataContext = DataGridCell.DataContext;

        // The checks run in this order and the first match returns, so a data context that passes
        // several tests gets the earliest template.
        if (dataContext is IdeaMaterialSelectorItem)
        {
            return DataGridCell.FindResource("IdeaMaterialSelectorTemplate") as DataTemplate;
        }

        if (dataContext is IdeaGeometrySelectorItem)
        {
            return DataGridCell.FindResource("IdeaGeometrySelectorTemplate") as DataTemplate;
        }

        if (dataContext is IdeaEnumSelectorItem)
        {
            return DataGridCell.FindResource("IdeaEnumSelectorTemplate") as DataTemplate;
        }

        if (dataContext is IdeaComboBox)
        {
            return DataGridCell.FindResource("IdeaComboBoxTemplate") as DataTemplate;
        }

        if (dataContext is IdeaComboItem)
        {
            return DataGridCell.FindResource("IdeaComboBoxItemTemplate") as DataTemplate;
        }

        if (dataContext is IdeaTextBoxItem)
        {
            return DataGridCell.FindResource("IdeaTextBoxTemplate") as DataTemplate;
        }

        if (dataContext is IdeaUnitTextBoxItem)
        {
            return DataGridCell.FindResource("IdeaUnitTextBoxTemplate") as DataTemplate;
        }

        if (dataContext is IdeaCheckBoxItem)
        {
            return DataGridCell.FindResource("IdeaCheckBoxTemplate") as DataTemplate;
        }

        if (dataContext is IdeaMaterialStrengthItem)
        {
            return DataGridCell.FindResource("IdeaMaterialStrengthTemplate") as DataTemplate;
        }

        if (dataContext is IdeaExpanderItem)
        {
            return DataGridCell.FindResource("IdeaExpanderTemplate") as DataTemplate;
        }

        if (dataContext is IdeaLabelItem)
        {
            return DataGridCell.FindResource("IdeaLabelItemTemplate") as DataTemplate;
        }

        if (dataContext is IdeaCommandItem)
        {
            return DataGridCell.FindResource("IdeaCommandItemTemplate") as DataTemplate;
        }

        if (dataContext is IdeaBasicSelectorItem)
        {
            return DataGridCell.FindResource("IdeaBasicSelectorTemplate") as DataTemplate;
        }

        if (dataContext is IdeaVerticalGridItem)
        {
            return DataGridCell.FindResource("IdeaVerticalGridItem") as DataTemplate;
        }

        // A data context matching none of the checks gets the base selector's result.
        return base.SelectTemplate(item, container);
    }
}
