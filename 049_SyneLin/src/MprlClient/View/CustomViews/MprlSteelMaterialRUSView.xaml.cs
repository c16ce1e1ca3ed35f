/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent, so the
 * values shown come from the XAML bindings against the data context.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using SyneLin.MprlModel;
	using SyneLin.MprlModel.MaterialValues;
	using SyneLin.MprlModel.StorageManager;
	using SyneLin.MprlModel.Utilities;
	using System.Windows;
	using System.Windows.Controls;
	using CI.Material;

    /// <summary>
    /// Interaction logic for MprlSteelMaterialRUSView.xaml
    /// </summary>
    public partial class MprlSteelMaterialRUSView : UserControl {
        public MprlSteelMaterialRUSView() {
            InitializeComponent();
		}
	}
}
