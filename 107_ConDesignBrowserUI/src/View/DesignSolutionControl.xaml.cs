/*
 * Code-behind that only loads the control's XAML layout in its constructor and adds no logic of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for DesignSolutionControl.xaml
    /// </summary>
    public partial class DesignSolutionControl : UserControl
    {
        public DesignSolutionControl()
        {
            InitializeComponent();
        }
    }
}
