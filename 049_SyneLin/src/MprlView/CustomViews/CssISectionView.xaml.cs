namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssISectionView.xaml
    /// </summary>
    public partial class CssISectionView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssISectionView"/> class.
        /// </summary>
        public CssISectionView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
