/*
 * User control with four dependency properties: IsChecked, Source, Text and ToolTip. Each CLR
 * wrapper only forwards to GetValue or SetValue. Bindings, styles and code therefore all read and
 * write the same stored value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for RadioFilterControl.xaml
    /// </summary>
    public partial class RadioFilterControl : UserControl
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(RadioFilterControl), new PropertyMetadata(false));
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(RadioFilterControl), new PropertyMetadata(null));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RadioFilterControl), new PropertyMetadata(""));
        /// <summary>
        /// Registered without metadata, so its default is null, unlike Text, whose default is an
        /// empty string.
        /// </summary>
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Register("ToolTip", typeof(string), typeof(RadioFilterControl));

        public RadioFilterControl()
        {
            InitializeComponent();
        }

        public bool IsChecked
        {
            // The unboxing cast relies on the bool property type and the registered default of
            // false, so GetValue does not yield null here.
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// This string wrapper hides the inherited object-typed ToolTip member, so code holding a
        /// RadioFilterControl reference reads and writes this separate property rather than the
        /// framework one.
        /// </summary>
        public string ToolTip
        {
            get { return (string)GetValue(ToolTipProperty); }
            set { SetValue(ToolTipProperty, value); }
        }
    }
}
