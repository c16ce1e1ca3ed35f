/*
 * Code-behind for the welding material control, which the presenter factory returns for
 * MprlWeldingMaterial objects; the constructor only loads the XAML-defined content.
 */
using SyneLin.MprlClient.Client.ViewModel.CustomViewModels;
using SyneLin.MprlModel.Mat.Weld;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlWeldingMaterialView.xaml
    /// </summary>
    public partial class MprlWeldingMaterialView : UserControl
    {
        public MprlWeldingMaterialView()
        {
            InitializeComponent();

        }
    }
}
