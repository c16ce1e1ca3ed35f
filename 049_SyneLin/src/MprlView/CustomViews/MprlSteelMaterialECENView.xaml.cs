namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlSteelMaterialECENView.xaml
    /// </summary>
    public partial class MprlSteelMaterialECENView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlSteelMaterialECENView"/> class.
        /// </summary>
        public MprlSteelMaterialECENView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
