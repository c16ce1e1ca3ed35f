namespace SyneLin.Controls.CartesianChart.Model
{
    /// <summary>
    /// Setting of an axis
    /// </summary>
    public class AxisSetting
    {
        /// <summary>
        /// Possible type of an axis
        /// </summary>
        public enum AxisTypeEnum 
        {
            /// <summary>
            /// Horizontal, vertical or even inclined axis
            /// </summary>
            LineAxis
        };

        /// <summary>
        /// Gets or sets type of an axis
        /// </summary>
        public AxisTypeEnum AxisType { get; set; }

        /// <summary>
        /// Gets or sets name of class that implements IUnitConverter
        /// </summary>
        public string UnitConverter { get; set; }

        /// <summary>
        /// Gets or sets maximum value of an axis 
        /// </summary>
        public double MaxValue { get; set; }

        /// <summary>
        /// Gets or sets minimum value of an axis
        /// </summary>
        public double MinValue { get; set; }
    }
}
