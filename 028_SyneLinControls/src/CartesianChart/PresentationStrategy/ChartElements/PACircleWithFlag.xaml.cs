namespace SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements
{
    using System.Windows;
    using System.Windows.Controls;

    using SyneLin.Controls.CartesianChart.Model;

    /// <summary>
    /// Point annotation control with circle and flag
    /// </summary>
    public partial class PACircleWithFlag : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PACircleWithFlag()
        {
            // InitializeComponent runs before the handler is hooked, so labelPart exists when the
            // first DataContext arrives. Any DataContext that is not an Annotation clears the
            // label.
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

        /// <summary>
        /// Make shape visible
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">Routed event arguments</param>
        private void PACircleWithFlag_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Make the appropriate shape visible
            if (this.HorizontalAlignment == HorizontalAlignment.Center)
            {
                this.centerArrow.Visibility = Visibility.Visible;
            }

            // Alignment is read only once, on Loaded. With Stretch, the UserControl default, no
            // branch runs and the centre arrow declared in the XAML stays shown.
            if (this.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.rightArrow.Visibility = Visibility.Visible;
                // The centre arrow is visible by default in the XAML, so it is hidden here to
                // leave only the corner arrow.
                this.centerArrow.Visibility = Visibility.Hidden;
            }

            if (this.HorizontalAlignment == HorizontalAlignment.Left)
            {
                this.leftArrow.Visibility = Visibility.Visible;
                // As with Right, only one arrow may show, so the centre arrow is hidden.
                this.centerArrow.Visibility = Visibility.Hidden;
            }

            // Align the ellipse according to current settings
            this.circle.HorizontalAlignment = this.HorizontalAlignment;
        }
    }
}
