namespace SyneLin.MprlView.CustomViews
{
    using System.Windows;
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.UI.Common;

    using SyneLin.MprlClient.ViewModel;
    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlConcreteMaterialGFRPView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialGFRPView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlConcreteMaterialGFRPView"/> class.
        /// </summary>
        public MprlConcreteMaterialGFRPView()
        {
            // Loads the XAML-defined layout; all behaviour comes from bindings in the XAML.
            this.InitializeComponent();
        }
    }
}
