/*
 * Code-behind for the AS welding-material control, defining only a constructor that loads the XAML
 * layout via InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialASView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialASView : UserControl
    {
        public MprlWeldingMaterialASView()
        {
            InitializeComponent();
        }
    }
}
