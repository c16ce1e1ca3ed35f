/*
 * Property-list entry for a choice from a list: ItemsSource holds the options and SelectedItem the
 * chosen one, both dependency properties so templates can bind to them.
 */
using System.Collections;
using System.Windows;

namespace GALVENO.UI.Common
{

    public class PropListEnumItem : PropListItemBase
    {
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
            typeof(IEnumerable), typeof(PropListEnumItem));
        /// <summary>
        /// Registered without metadata, so the default is null and bindings do not default to
        /// two-way.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem",
            typeof(object), typeof(PropListEnumItem));

    }
}
