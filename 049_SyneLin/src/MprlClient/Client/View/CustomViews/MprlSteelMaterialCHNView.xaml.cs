/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlSteelMaterialCHNView.xaml
    /// </summary>
    public partial class MprlSteelMaterialCHNView : UserControl
    {
        public MprlSteelMaterialCHNView()
        {
            this.InitializeComponent();
        }
    }
}
