/*
 * A bindable data item, not a visual element, that holds an image control, a name, an id and a
 * boolean state as dependency properties, so bindings see changes to each. Name and id default to
 * null and the state to false. Nothing here fills them, so the code that builds the items must set
 * them.
 */
using System.Windows;
using System.Windows.Controls;


namespace GALVENO.UI.Common.Dialogs
{
    public class DialogCatergoryItem : DependencyObject
    {
        /// <summary>
        /// A UserControl can have only one visual parent, so one item's Image can be shown in only
        /// one place at a time.
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(UserControl), typeof(DialogCatergoryItem), new UIPropertyMetadata(null));

        /// <summary>
        /// Registered as "ItemNameProperty", not "ItemName"; the wrapper below reaches it through
        /// the static field, so both refer to the same value. The id and state are registered the
        /// same way.
        /// </summary>
        public static readonly DependencyProperty ItemNameProperty = DependencyProperty.Register("ItemNameProperty", typeof(string), typeof(DialogCatergoryItem), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ItemIdProperty = DependencyProperty.Register("ItemIdProperty", typeof(string), typeof(DialogCatergoryItem), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ItemStateProperty = DependencyProperty.Register("ItemStateProperty", typeof(bool), typeof(DialogCatergoryItem), new UIPropertyMetadata(false));

        public UserControl Image
        {
            get
            {
                return (UserControl)GetValue(DialogCatergoryItem.ImageProperty);
            }
            set
            {
                SetValue(DialogCatergoryItem.ImageProperty, value);
            }
        }

        public string ItemName
        {
            get
            {
                return (string)GetValue(DialogCatergoryItem.ItemNameProperty);
            }
            set
            {
                SetValue(DialogCatergoryItem.ItemNameProperty, value);
            }

        }

        public string ItemId
        {
            get
            {
                return (string)GetValue(DialogCatergoryItem.ItemIdProperty);
            }
            set
            {
                SetValue(DialogCatergoryItem.ItemIdProperty, value);
            }

        }

        public bool ItemState
        {
            get
            {
                return (bool)GetValue(DialogCatergoryItem.ItemStateProperty);
            }
            set
            {
                SetValue(DialogCatergoryItem.ItemStateProperty, value);
            }

        }

    }
}
