/*
 * Code-behind for the angle cross-section control that the presenter factory creates for CssAngle
 * objects; it only loads its XAML content.
 */
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel.CrossSections;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View
{
    /// <summary>
    /// Interaction logic for CssAngleView.xaml
    /// </summary>
    public partial class CssAngleView : UserControl
    {
        public CssAngleView()
        {
            InitializeComponent();
        }
    }
}
