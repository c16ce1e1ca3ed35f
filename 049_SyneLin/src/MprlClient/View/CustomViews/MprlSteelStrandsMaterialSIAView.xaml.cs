/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent, so the
 * values shown come from the XAML bindings against its data context.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using SyneLin.MprlModel.MaterialValues;
	using SyneLin.MprlModel.StorageManager;
	using SyneLin.MprlModel.Utilities;
	using System.Windows;
	using System.Windows.Controls;
	using CI.Material;

    /// <summary>
    /// Interaction logic for MprlSteelStrandsMaterialSIAView.xaml
    /// </summary>
    public partial class MprlSteelStrandsMaterialSIAView : UserControl {
        public MprlSteelStrandsMaterialSIAView() {
            InitializeComponent();
		}
	}
}
