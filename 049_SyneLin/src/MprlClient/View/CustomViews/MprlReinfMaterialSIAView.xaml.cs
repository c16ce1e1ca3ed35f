/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent, leaving
 * every displayed value to the XAML and to the data context set on it.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using SyneLin.MprlModel;
	using SyneLin.MprlModel.MaterialValues;
	using SyneLin.MprlModel.StorageManager;
	using SyneLin.MprlModel.Utilities;
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MprlReinfMaterialSIAView.xaml
    /// </summary>
    public partial class MprlReinfMaterialSIAView : UserControl {
        public MprlReinfMaterialSIAView() {
            InitializeComponent();
		}
	}
}
