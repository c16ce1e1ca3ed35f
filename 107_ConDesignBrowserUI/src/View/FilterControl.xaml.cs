using System.Windows.Controls;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for FilterControl.xaml
    /// </summary>
    public partial class FilterControl : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; its behaviour comes from bindings.
        /// </summary>
        public FilterControl()
        {
            InitializeComponent();
        }
    }
}
