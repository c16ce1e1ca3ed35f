/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent to build the
 * control from its XAML, so any behaviour comes from the markup and its bindings.
 */
using GALVENO.SceneDrw2D.Renderer;
using SyneLin.MprlModel;
using SyneLin.MprlModel.MaterialValues;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Utilities;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View.CustomViews {
    /// <summary>
    /// Interaction logic for MprlBoltGradeMaterialView.xaml
    /// </summary>
    public partial class MprlBoltGradeMaterialView : UserControl {

		public MprlBoltGradeMaterialView() {
			InitializeComponent();
		}
	}
}
