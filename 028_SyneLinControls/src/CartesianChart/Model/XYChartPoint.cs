namespace SyneLin.Controls.CartesianChart.Model
{
    /// <summary>
    /// XY point
    /// </summary>
    public class XYChartPoint : IChartPoint
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="x">x value</param>
        /// <param name="y">y value</param>
        public XYChartPoint(double x, double y)
        {
            // No validation is done, so NaN or infinite coordinates are stored as given. Both
            // values stay settable afterwards.
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// Gets or sets X value
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets Y value
        /// </summary>
        public double Y { get; set; }
    }
}
