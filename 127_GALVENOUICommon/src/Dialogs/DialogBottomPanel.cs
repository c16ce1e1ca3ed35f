/*
 * A templated WPF control that holds a list of button objects and one optional element as
 * dependency properties, so its control template can bind to both. The static constructor makes
 * WPF look up a theme style keyed to this type rather than the base Control style. Each new panel
 * starts with its own empty list.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Dialogs
{
    public class DialogBottomPanel : Control
    {
        public static readonly DependencyProperty ButtonsProperty = DependencyProperty.Register("Buttons", typeof(ObservableCollection<object>), typeof(DialogBottomPanel));

        public static readonly DependencyProperty InnerContentProperty = DependencyProperty.Register("InnerContent", typeof(FrameworkElement), typeof(DialogBottomPanel), new UIPropertyMetadata(null));

        static DialogBottomPanel()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogBottomPanel), new FrameworkPropertyMetadata(typeof(DialogBottomPanel)));
        }


        public DialogBottomPanel()
        {
            // Filled per instance because a collection given as the registration default would be
            // one object shared by every panel. This also means Buttons starts empty rather than
            // null.
            SetValue(DialogBottomPanel.ButtonsProperty, new ObservableCollection<object>());
        }

        public ObservableCollection<object> Buttons
        {
            get
            {
                return (ObservableCollection<object>)GetValue(DialogBottomPanel.ButtonsProperty);
            }
            set
            {
                SetValue(DialogBottomPanel.ButtonsProperty, value);
            }
        }

        public FrameworkElement InnerContent
        {
            get
            {
                return (FrameworkElement)GetValue(DialogBottomPanel.InnerContentProperty);
            }
            set
            {
                SetValue(DialogBottomPanel.InnerContentProperty, value);
            }
        }



    }
}
