/*
 * Code-behind for the CHN welding-material control; the constructor just calls InitializeComponent
 * to build the XAML content.
 */
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialCHNView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialCHNView : UserControl
    {
        public MprlWeldingMaterialCHNView()
        {
            InitializeComponent();
        }
    }
}
