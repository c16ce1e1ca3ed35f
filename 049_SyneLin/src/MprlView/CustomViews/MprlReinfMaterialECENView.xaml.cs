namespace SyneLin.MprlView.CustomViews
{
    using System.Windows;
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.UI.Common;

    using SyneLin.MprlClient.ViewModel;
    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlReinfMaterialECENView.xaml
    /// </summary>
    public partial class MprlReinfMaterialECENView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlReinfMaterialECENView"/> class.
        /// </summary>
        public MprlReinfMaterialECENView()
        {
            // Loads the XAML-defined layout; all behaviour comes from bindings in the XAML.
            this.InitializeComponent();
        }
    }
}
