namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssCircularHollowView.xaml
    /// </summary>
    public partial class CssCircularHollowView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssCircularHollowView"/> class.
        /// </summary>
        public CssCircularHollowView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
