/*
 * User control with one FullText dependency property that markup can bind to; it defaults to an
 * empty string rather than null, and its wrapper only forwards to GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for SearchControl.xaml
    /// </summary>
    public partial class SearchControl : UserControl
    {
        public static readonly DependencyProperty FullTextProperty = DependencyProperty.Register("FullText", typeof(string), typeof(SearchControl), new PropertyMetadata(string.Empty));

        public SearchControl()
        {
            InitializeComponent();
        }

        public string FullText
        {
            get { return (string)GetValue(FullTextProperty); }
            set { SetValue(FullTextProperty, value); }
        }
    }
}
