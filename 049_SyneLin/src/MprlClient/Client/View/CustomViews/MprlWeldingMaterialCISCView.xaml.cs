/*
 * Code-behind for the CISC welding-material control, whose only member is a constructor that loads
 * its XAML through InitializeComponent.
 */
using SyneLin.MprlClient.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialCISCView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialCISCView : UserControl
    {
        public MprlWeldingMaterialCISCView()
        {
            InitializeComponent();
        }
    }
}
