/*
 * Code-behind for a WPF user control; its constructor only builds the control from the XAML
 * markup.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MprlFastenerBoltView.xaml
    /// </summary>
    public partial class MprlFastenerBoltView : UserControl {
        public MprlFastenerBoltView() {
            InitializeComponent();
        }
    }
}
