namespace SyneLin.MprlView.CustomViews
{
    using System.Windows;
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.UI.Common;

    using SyneLin.MprlClient.ViewModel;
    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlConcreteMaterialECENView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialECENView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlConcreteMaterialECENView"/> class.
        /// </summary>
        public MprlConcreteMaterialECENView()
        {
            // Loads the XAML-defined layout; all behaviour comes from bindings in the XAML.
            this.InitializeComponent();
        }
    }
}
