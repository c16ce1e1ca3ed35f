/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent, so all
 * displayed values come from the XAML and whatever data context it receives.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using SyneLin.MprlModel.MaterialValues;
	using SyneLin.MprlModel.StorageManager;
	using SyneLin.MprlModel.Utilities;
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MprlReinfMaterialACIView.xaml
    /// </summary>
    public partial class MprlReinfMaterialACIView : UserControl {
        public MprlReinfMaterialACIView() {
            InitializeComponent();
		}
	}
}
