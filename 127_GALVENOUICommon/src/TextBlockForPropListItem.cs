/*
 * Binds the text block to a PropListItem's setting once it becomes the DataContext: the text
 * follows the item's PropertyPath through its converter, and the enabled state follows the item's
 * IsEnabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common
{

    public class TextBlockForPropListItem : TextBlock
    {
        public TextBlockForPropListItem()
        {
            this.DataContextChanged += TextBlockForPropListItem_DataContextChanged;
        }

        private static void TextBlockForPropListItem_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBlockForPropListItem control = sender as TextBlockForPropListItem;
            // Only PropListItem qualifies; other PropListItemBase subclasses leave the block
            // unbound.
            if (e.NewValue != null && e.NewValue != e.OldValue && e.NewValue is PropListItem)
            {
                control.SetControlBinding(e.NewValue as PropListItem);
            }
        }

        private void SetControlBinding(PropListItem item)
        {
            var binding = item.PropertyPath;

            if (binding == null)
                return;

			var textBinding = new Binding(binding) { Converter = item.ValueConverter, Source = item.DataContext };

            SetBinding(TextBlock.TextProperty, textBinding);

            // Binds to the item element itself, so disabling the item disables this text block.
            var isEnabledBinding = new Binding("IsEnabled") { Source = item };

            SetBinding(IsEnabledProperty, isEnabledBinding);
        }
    }
}
