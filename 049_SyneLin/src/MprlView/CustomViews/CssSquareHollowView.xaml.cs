namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssSquareHollowView.xaml
    /// </summary>
    public partial class CssSquareHollowView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssSquareHollowView"/> class.
        /// </summary>
        public CssSquareHollowView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
