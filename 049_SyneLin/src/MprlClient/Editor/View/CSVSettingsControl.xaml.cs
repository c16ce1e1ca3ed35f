/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in the
 * matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.Editor.View
{
    /// <summary>
    /// Interaction logic for CSVSettingsControl.xaml
    /// </summary>
    public partial class CSVSettingsControl : UserControl
    {
        public CSVSettingsControl()
        {
            InitializeComponent();
        }
    }
}
