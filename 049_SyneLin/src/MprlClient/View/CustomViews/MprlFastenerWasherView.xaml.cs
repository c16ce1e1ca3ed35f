/*
 * Code-behind for a WPF user control; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MprlFastenerWasherView.xaml
    /// </summary>
    public partial class MprlFastenerWasherView : UserControl {
        public MprlFastenerWasherView() {
            InitializeComponent();
		}
	}
}
