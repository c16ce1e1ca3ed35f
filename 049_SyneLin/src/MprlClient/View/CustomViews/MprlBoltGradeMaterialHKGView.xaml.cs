/*
 * Code-behind for the HKG bolt grade material control, which the presenter factory returns for
 * MaterialBoltGradeHKG objects; the constructor only loads the XAML-defined content.
 */
using SyneLin.MprlClient.Client.ViewModel.CustomViewModels;
using SyneLin.MprlModel;
using SyneLin.MprlWpfView;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlBoltGradeMaterialHKGView.xaml
    /// </summary>
    public partial class MprlBoltGradeMaterialHKGView : UserControl
    {
        public MprlBoltGradeMaterialHKGView()
        {
            InitializeComponent();

        }
    }
}
