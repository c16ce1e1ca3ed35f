namespace SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements
{
    using System.Windows.Controls;

    /// <summary>
    /// Legend item control
    /// </summary>
    public partial class LegentItemControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LegentItemControl()
        {
            // The row binds Item1 and Item2, so its DataContext is expected to be a Tuple<string,
            // Brush>.
            this.InitializeComponent();
        }
    }
}
