/*
 * Code-behind for a WPF user control; its constructor only loads the matching XAML markup through
 * InitializeComponent.
 */
namespace SyneLin.MprlClient.View.CustomViews {
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MprlConcreteMaterialRUSView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialRUSView : UserControl {
        public MprlConcreteMaterialRUSView() {
            InitializeComponent();
		}
	}
}
