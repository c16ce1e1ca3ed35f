/*
 * Code-behind for a WPF user control; the constructor only builds the control from its XAML.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MprlFastenerPinView.xaml
    /// </summary>
    public partial class MprlFastenerPinView : UserControl {
        public MprlFastenerPinView() {
            InitializeComponent();
		}
	}
}
