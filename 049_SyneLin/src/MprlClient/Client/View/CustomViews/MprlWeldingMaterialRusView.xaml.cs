/*
 * Code-behind for the Rus welding-material control, holding only a constructor that builds its
 * XAML content through InitializeComponent.
 */
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialSPView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialRusView : UserControl
    {
        public MprlWeldingMaterialRusView()
        {
            InitializeComponent();
        }
    }
}
