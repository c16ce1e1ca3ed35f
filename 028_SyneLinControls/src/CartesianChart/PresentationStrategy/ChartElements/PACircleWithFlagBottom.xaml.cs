namespace SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements
{
    using System.Windows;
    using System.Windows.Controls;

    using SyneLin.Controls.CartesianChart.Model;

    /// <summary>
    /// Point annotation control with circle and flag
    /// </summary>
    public partial class PACircleWithFlagBottom : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PACircleWithFlagBottom()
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
        private void PACircleWithFlagBottom_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Values set through XAML, styles, bindings or a base-typed reference bypass the new
            // setter, so the shape is also applied on Loaded.
            this.UpdateShape();
        }

        /// <summary>
        /// Handle alignment changes
        /// </summary>
        public new HorizontalAlignment HorizontalAlignment
        {
            // This property hides the base one with new, so only code holding a
            // PACircleWithFlagBottom reference reaches the setter.
            get => base.HorizontalAlignment;

            set
            {
                base.HorizontalAlignment = value;

                // The arrows are updated at once, so an alignment changed after loading still
                // shows the matching arrow.
                this.UpdateShape();
            }
        }

        /// <summary>
        /// The arrow is chosen from the alignment. Stretch matches no branch and leaves the arrows
        /// as they are, while the circle takes the same alignment.
        /// </summary>
        private void UpdateShape()
        {
            // Make the appropriate shape visible
            if (this.HorizontalAlignment == HorizontalAlignment.Center)
            {
                this.centerArrow.Visibility = Visibility.Visible;
                this.leftArrow.Visibility = Visibility.Hidden;
                this.rightArrow.Visibility = Visibility.Hidden;
            }

            if (this.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.rightArrow.Visibility = Visibility.Visible;
                this.leftArrow.Visibility = Visibility.Hidden;
                this.centerArrow.Visibility = Visibility.Hidden;
            }

            if (this.HorizontalAlignment == HorizontalAlignment.Left)
            {
                this.leftArrow.Visibility = Visibility.Visible;
                this.rightArrow.Visibility = Visibility.Hidden;
                this.centerArrow.Visibility = Visibility.Hidden;
            }

            // Align the ellipse according to current settings
            this.circle.HorizontalAlignment = this.HorizontalAlignment;
        }
    }
}
