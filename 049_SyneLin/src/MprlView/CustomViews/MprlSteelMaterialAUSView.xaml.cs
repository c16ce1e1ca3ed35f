namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlSteelMaterialAUSView.xaml
    /// </summary>
    public partial class MprlSteelMaterialAUSView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlSteelMaterialAUSView"/> class.
        /// </summary>
        public MprlSteelMaterialAUSView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
