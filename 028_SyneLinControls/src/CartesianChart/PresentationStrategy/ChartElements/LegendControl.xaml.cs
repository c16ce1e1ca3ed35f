namespace SyneLin.Controls.CartesianChart.PresentationStrategy.ChartElements
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Legend control for RadChart
    /// </summary>
    public partial class LegendControl : UserControl
    {
        /// <summary>
        /// Legend control model
        /// </summary>
        public class LegendControlModel
        {
            /// <summary>
            /// List of legend items
            /// </summary>
            public List<Tuple<string, Brush>> LegendItems = new List<Tuple<string, Brush>>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">Model of legend</param>
        public LegendControl(LegendControlModel model)
        {
            this.InitializeComponent();

            // The legend must be built after InitializeComponent, because myStack only exists once
            // the XAML has been loaded.
            this.BuildLegend(model);
        }

        /// <summary>
        /// Build the legend control from the model
        /// </summary>
        private void BuildLegend(LegendControlModel model)
        {
            // Items become rows in list order. An empty list gives an empty legend, and a null
            // model throws here.
            foreach (var li in model.LegendItems)
            {
                var legentItemControl = new LegentItemControl();
                // Item1 becomes the caption text and Item2 fills the colour swatch beside it.
                legentItemControl.DataContext = li;
                this.myStack.Children.Add(legentItemControl);
            }
        }
    }
}
