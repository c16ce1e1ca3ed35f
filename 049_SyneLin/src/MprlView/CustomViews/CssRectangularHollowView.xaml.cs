namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssRectangularHollowView.xaml
    /// </summary>
    public partial class CssRectangularHollowView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssRectangularHollowView"/> class.
        /// </summary>
        public CssRectangularHollowView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
