/*
 * Code-behind for the HKG welding-material control, consisting of a constructor that builds the
 * view from XAML via InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialHKGView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialHKGView : UserControl
    {
        public MprlWeldingMaterialHKGView()
        {
            InitializeComponent();
        }
    }
}
