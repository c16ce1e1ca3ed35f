/*
 * Code-behind for a WPF user control; the constructor only calls InitializeComponent, so nut data
 * shown here reaches the control through bindings declared in its XAML, not through code.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using SyneLin.MprlClient.ViewModel;
	using SyneLin.MprlModel.Fasteners;
	using SyneLin.MprlModel.MaterialValues;
	using SyneLin.MprlModel.StorageManager;
	using SyneLin.MprlModel.Utilities;
	using System.Windows;
	using System.Windows.Controls;
	using SyneLin.MprlModel.Types;

    /// <summary>
    /// Interaction logic for MprlFastenerNutView.xaml
    /// </summary>
    public partial class MprlFastenerNutView : UserControl {
        public MprlFastenerNutView() {
            InitializeComponent();
		}
	}
}
