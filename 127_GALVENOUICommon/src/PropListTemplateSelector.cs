/*
 * Picks a data template for a property-list entry by its runtime type, from templates assigned as
 * properties in markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
    public class PropListTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PropListItemTemplate { get; set; }
        public DataTemplate PropListEnumItemTemplate { get; set; }
        public DataTemplate PropListBoolItemTemplate { get; set; }
        public DataTemplate PropListCollectionItemTemplate { get; set; }
        public DataTemplate PropListObjectDataTemplate { get; set; }

        /// <summary>
        /// Checks run in this order and the first match wins; anything else, including a plain
        /// PropListItem or a null item, falls through to PropListItemTemplate. A template property
        /// left unset returns null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is PropListEnumItem)
            {
                return PropListEnumItemTemplate;
            }

            if (item is PropListBoolItem)
            {
                return PropListBoolItemTemplate;
            }
            if (item is PropertyListCollectionItem)
            {
                return PropListCollectionItemTemplate;
            }
            if (item is PropListObjectItem)
            {
                return PropListObjectDataTemplate;
            }
            return PropListItemTemplate;
        }
    }
}
