namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlSteelMaterialHKGView.xaml
    /// </summary>
    public partial class MprlSteelMaterialHKGView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlSteelMaterialHKGView"/> class.
        /// </summary>
        public MprlSteelMaterialHKGView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
