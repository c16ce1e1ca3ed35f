/*
 * Code-behind for the ECEN welding-material control; its constructor only calls
 * InitializeComponent to create the XAML layout.
 */
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialECENView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialECENView : UserControl
    {
        public MprlWeldingMaterialECENView()
        {
            InitializeComponent();
        }
    }
}
