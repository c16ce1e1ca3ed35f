/*
 * Lets one items control show tree nodes and template choices: HierarchicalItem gets
 * TreeItemTemplate, TemplateSelectorViewModel gets TemplateItemTemplate, null gets no template,
 * and anything else falls back to the base selector.
 */
using PrideZa.SettingsUI.ViewModels;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.TemplateSelectors
{
    public class ItemStyleSelector : DataTemplateSelector
    {
        public DataTemplate TreeItemTemplate { get; set; }
        public DataTemplate TemplateItemTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // The type checks use `is`, so subclasses of either type match too.
            if (item is HierarchicalItem)
            {
                return TreeItemTemplate;
            }
            else if (item is TemplateSelectorViewModel)
            {
                return TemplateItemTemplate;
            }
            else
            {
                return base.SelectTemplate(item, container);
            }
        }
    }
}
