/*
 * Code-behind for the AISC welding-material control; its constructor only builds the view from
 * XAML through InitializeComponent, with no further logic here.
 */
using System.Windows;
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialAISCView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialAISCView : UserControl
    {
        public MprlWeldingMaterialAISCView()
        {
            InitializeComponent();
        }
    }
}
