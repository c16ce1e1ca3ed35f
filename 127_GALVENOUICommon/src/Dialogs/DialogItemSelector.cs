/*
 * A Selector that adds no behaviour; its static constructor only makes WPF look up a theme style
 * keyed to this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALVENO.UI.Common.Dialogs
{
    public class DialogItemSelector: Selector
    {
        static DialogItemSelector()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogItemSelector), new FrameworkPropertyMetadata(typeof(DialogItemSelector)));
        }
    }
}
