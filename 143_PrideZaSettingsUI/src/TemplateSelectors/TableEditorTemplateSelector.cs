/*
 * Chooses the table-editor view for degradation tables: the concrete and reinforcement view models
 * each get their own template, and any other item, including null, gets TestTemplate.
 */
using PrideZa.SettingsUI.ViewModels.Tables;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.TemplateSelectors
{
    internal class TableEditorTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TestTemplate { get; set; }
        public DataTemplate ConcreteDegradationTableEN { get; set; }
        public DataTemplate ReinforcementDegradationTableEN { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ConcreteDegradationTableViewModel)
            {
                return ConcreteDegradationTableEN;
            }
            else if (item is ReinforcementDegradationTableViewModel)
            {
                return ReinforcementDegradationTableEN;
            }
            else
            {
                // Anything that is not one of the two degradation view models, null included, gets
                // TestTemplate, which may itself be unset and so null.
                return TestTemplate;
            }
        }
    }
}
