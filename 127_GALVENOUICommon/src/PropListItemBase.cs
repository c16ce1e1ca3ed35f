/*
 * Base for property-list entries declared as elements, so each can carry a DataContext and be
 * configured in markup. Its dependency properties describe one setting for display.
 * PropListCheckBox and TextBlockForPropListItem read PropertyPath and the entry's DataContext to
 * build their own bindings to that setting.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common
{

    public class PropListItemBase : FrameworkElement
    {
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(PropListItemBase));
        public static readonly DependencyProperty ToolTipDescriptionProperty = DependencyProperty.Register("ToolTipDescription", typeof(string), typeof(PropListItemBase));

        /// <summary>
        /// A null path makes those controls skip binding entirely.
        /// </summary>
        public static readonly DependencyProperty PropertyPathProperty = DependencyProperty.Register("PropertyPath", typeof(string), typeof(PropListItemBase));

        /// <summary>
        /// Null by default; TextBlockForPropListItem passes it straight into its text binding,
        /// where null means no conversion.
        /// </summary>
        public static readonly DependencyProperty ValueConverterProperty = DependencyProperty.Register(
        "ValueConverter", typeof(IValueConverter), typeof(PropListItemBase), new UIPropertyMetadata(null));

        /// <summary>
        /// Typed as object with an empty-string default, unlike the other properties here, which
        /// default to null.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(object),typeof(PropListItemBase), new UIPropertyMetadata(string.Empty));

        public IValueConverter ValueConverter
        {
            get { return (IValueConverter)GetValue(ValueConverterProperty); }
            set { SetValue(ValueConverterProperty, value); }
        }

        public string PropertyPath
        {
            get { return (string)GetValue(PropertyPathProperty); }
            set { SetValue(PropertyPathProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public string ToolTipDescription
        {
            get { return (string)GetValue(ToolTipDescriptionProperty); }
            set { SetValue(ToolTipDescriptionProperty, value); }
        }

        public object Text
        {
            get { return GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }

}
