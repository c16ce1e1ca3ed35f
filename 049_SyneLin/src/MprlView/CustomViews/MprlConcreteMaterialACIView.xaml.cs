namespace SyneLin.MprlView.CustomViews
{
    using System.Windows;
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.UI.Common;

    using SyneLin.MprlClient.ViewModel;
    using SyneLin.MprlEditor.ViewModel;

    /// <summary>
    /// Interaction logic for MprlConcreteMaterialACIView.xaml
    /// </summary>
    public partial class MprlConcreteMaterialACIView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlConcreteMaterialACIView"/> class.
        /// </summary>
        public MprlConcreteMaterialACIView()
        {
            // Loads the XAML-defined layout; all behaviour comes from bindings in the XAML.
            this.InitializeComponent();
        }
    }
}
