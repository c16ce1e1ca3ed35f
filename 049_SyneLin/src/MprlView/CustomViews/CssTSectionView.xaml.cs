namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssTSectionView.xaml
    /// </summary>
    public partial class CssTSectionView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssTSectionView"/> class.
        /// </summary>
        public CssTSectionView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
