namespace SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements
{
    using System.Windows;
    using System.Windows.Controls;

    using SyneLin.Controls.CartesianChart.Model;

    /// <summary>
    /// Point annotation control with square and flag
    /// </summary>
    public partial class PASquareFlagBottom : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PASquareFlagBottom()
        {
            // InitializeComponent runs before the handler is hooked, so labelPart exists when
            // DataContext changes. A DataContext that is null or not an Annotation gives the label
            // null text.
            this.InitializeComponent();

            // Monitor the DataContext content
            this.DataContextChanged += this.OnDataContextChanged;
        }

        /// <summary>
        /// Handle changes in DataContext
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Get current context as annotation model
            var anModel = e.NewValue as CartesianChartModel.Annotation;

            // Update the appropriate label text
            this.labelPart.Text = anModel?.Text;
        }
    }
}
