namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssWideFlatPlateView.xaml
    /// </summary>
    public partial class CssWideFlatPlateView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssWideFlatPlateView"/> class.
        /// </summary>
        public CssWideFlatPlateView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
