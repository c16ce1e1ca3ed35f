namespace SyneLin.MprlView.CustomViews
{
    using System.Windows.Controls;

    using GALVENO.BasicTypes.Enums;
    using GALVENO.Units;

    /// <summary>
    /// Interaction logic for CssChannelView.xaml
    /// </summary>
    public partial class CssChannelView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CssChannelView"/> class.
        /// </summary>
        public CssChannelView()
        {
            // Loads the XAML-defined layout; this view has no logic of its own.
            this.InitializeComponent();
        }
    }
}
