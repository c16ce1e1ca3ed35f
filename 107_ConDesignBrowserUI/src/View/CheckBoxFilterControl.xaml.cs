/*
 * Declares a filter entry whose check state, image, label text and tooltip are dependency
 * properties that XAML can bind to and style. Each CLR property only forwards to GetValue or
 * SetValue on its registered property. Bindings and styles set the dependency property directly
 * and skip the wrapper, so any code added to a getter or setter would not run for them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for CheckBoxFilterControl.xaml
    /// </summary>
    public partial class CheckBoxFilterControl : UserControl
    {
        /// <summary>
        /// Registered with a default of false, so an unbound control starts unchecked.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckBoxFilterControl), new PropertyMetadata(false));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(ImageSource), typeof(CheckBoxFilterControl), new PropertyMetadata(default(ImageSource)));

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// Text defaults to an empty string, while ToolTip below is registered without metadata and
        /// so defaults to null.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(CheckBoxFilterControl), new PropertyMetadata(""));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty ToolTipProperty =
            DependencyProperty.Register("ToolTip", typeof(string), typeof(CheckBoxFilterControl));

        public string ToolTip
        {
            get { return (string)GetValue(ToolTipProperty); }
            set { SetValue(ToolTipProperty, value); }
        }

        public CheckBoxFilterControl()
        {
            InitializeComponent();
        }
    }
}
