using System.Windows.Controls;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for DesignSolutionImage.xaml
    /// </summary>
    public partial class DesignSolutionImage : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; its behaviour comes from bindings.
        /// </summary>
        public DesignSolutionImage()
        {
            InitializeComponent();
        }

    }
}
