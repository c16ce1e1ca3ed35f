/*
 * Picks the editor template for each property-grid item from a fixed chain of type checks. The
 * templates are set as properties, normally from XAML, and any left unset comes back as null.
 * Because the first matching `is` check wins and `is` also matches derived types, a type that
 * derives from one tested earlier gets the earlier template. New entries for derived types must go
 * above their base types. HierarchicalItem is tested second to last, so every more specific item
 * type takes priority over it.
 */
using PrideZa.SettingsUI.Views.HierarchicalItems;
using PropertyGrid.Models.PropertyItemModels;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.TemplateSelectors
{
    public class ModelEntityTemplateSelector : DataTemplateSelector
    {
        public DataTemplate HierarchicalItemTemplate { get; set; }
        public DataTemplate HeaderWithUnitTemplate { get; set; }
        public DataTemplate TextBoxTemplate { get; set; }
        public DataTemplate ComboBoxItemTemplate { get; set; }
        public DataTemplate ComboBoxItemDictTemplate { get; set; }
        public DataTemplate CostTextInputItemTemplate { get; set; }
        public DataTemplate TextInputItemTemplate { get; set; }
        public DataTemplate CurrencyTextInputItemTemplate { get; set; }
        public DataTemplate TextInputSelectorItemTemplate { get; set; }
        public DataTemplate ListSelectorItemTemplate { get; set; }
        public DataTemplate SelectorItemTemplate { get; set; }
        public DataTemplate RemovableSelectorItemTemplate { get; set; }

        /// <summary>
        /// Its branch comes after the text-input checks, so a RemovableTextInputItem that derives
        /// from one of them would never reach this template.
        /// </summary>
        public DataTemplate RemovableTextInputItemTemplate { get; set; }

        public DataTemplate CheckBoxItemTemplate { get; set; }
        public DataTemplate ComboBoxWithTableEditorTemplate { get; set; }
        /// <summary>
        /// The catch-all template for unmatched items. If it is unset, the base selector decides.
        /// </summary>
        public DataTemplate NoneTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // IdeaTextBoxItem is checked first, so a type that is both it and another listed item
            // uses TextBoxTemplate.
            if (item is IdeaTextBoxItem)
            {
                return TextBoxTemplate;
            }
            else if (item is CostTextInputItem)
            {
                return CostTextInputItemTemplate;
            }
            else if (item is TextInputItem)
            {
                return TextInputItemTemplate;
            }
            else if (item is CurrencyTextInputItem)
            {
                return CurrencyTextInputItemTemplate;
            }
            else if (item is ComboBoxItem)
            {
                return ComboBoxItemTemplate;
            }
            else if (item is ComboBoxItemDict)
            {
                return ComboBoxItemDictTemplate;
            }
            else if (item is RemovableTextInputItem)
            {
                return RemovableTextInputItemTemplate;
            }
            else if (item is TextInputSelectorItem)
            {
                return TextInputSelectorItemTemplate;
            }
            else if (item is ListSelectorItem)
            {
                return ListSelectorItemTemplate;
            }
            else if (item is SelectorItem)
            {
                return SelectorItemTemplate;
            }
            else if (item is RemovableSelectorItem)
            {
                return RemovableSelectorItemTemplate;
            }
            else if (item is CheckBoxItem)
            {
                return CheckBoxItemTemplate;
            }
            else if (item is ComboBoxWithTableEditorItem)
            {
                return ComboBoxWithTableEditorTemplate;
            }
            else if (item is HeaderWithUnit)
            {
                return HeaderWithUnitTemplate;
            }
            else if (item is HierarchicalItem)
            {
                return HierarchicalItemTemplate;
            }
            else
            {
                // A null item matches no branch and also lands here, so it gets NoneTemplate when
                // one is set.
                return NoneTemplate ?? base.SelectTemplate(item, container);
            }
        }
    }
}
