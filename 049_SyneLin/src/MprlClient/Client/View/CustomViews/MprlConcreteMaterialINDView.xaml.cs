/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlConcreteMaterialINDView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialINDView : UserControl
    {
        public MprlConcreteMaterialINDView()
        {
            this.InitializeComponent();
        }
    }
}
