/*
 * Code-behind for the IS welding-material control; the only code is a constructor that loads the
 * XAML layout with InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialISView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialISView : UserControl
    {
        public MprlWeldingMaterialISView()
        {
            InitializeComponent();
        }
    }
}
