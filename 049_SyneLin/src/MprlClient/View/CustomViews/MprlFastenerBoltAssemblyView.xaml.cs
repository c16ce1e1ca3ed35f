/*
 * Code-behind for the bolt assembly user control; the constructor only loads the XAML, and the
 * editing logic for the assembly lives in view models such as BoldAssemblyVM, reached through
 * bindings.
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
    /// Interaction logic for MprlFastenerBoltAssemblyView.xaml
    /// </summary>
    public partial class MprlFastenerBoltAssemblyView : UserControl {
        public MprlFastenerBoltAssemblyView() {
            InitializeComponent();
        }
    }
}
