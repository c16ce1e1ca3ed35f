namespace SyneLin.Controls.CartesianChart.Model
{
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// The style of the series
    /// </summary>
    public class SeriesSetting
    {
        /// <summary>
        /// Possible types of the series
        /// </summary>
        public enum SeriesType { ScatterLine, ScatterSpline }

        /// <summary>
        /// Possible value of labels drawn along series
        /// </summary>
        public enum Label { None, Value }

        /// <summary>
        /// Gets or sets stroke brush
        /// </summary>
        public Brush StrokeBrush { get; set; }

        /// <summary>
        /// Gets or sets stroke thickness
        /// </summary>
        public double StrokeThickness { get; set; }

        /// <summary>
        /// Gets or sets that points are drawn along line or not
        /// </summary>
        public bool DrawPoints { get; set; }

        /// <summary>
        /// Gets or sets color of points that are drawn along line
        /// </summary>
        public Brush PointBrush { get; set; }

        /// <summary>
        /// Gets or sets which labels are drawn along series
        /// </summary>
        public Label DrawLabels { get; set; }

        /// <summary>
        /// Gets or sets value converter for translate series labels
        /// </summary>
        public IValueConverter LabelValueConverter { get; set; }

        /// <summary>
        /// Gets or sets dash array 
        /// </summary>
        public DoubleCollection DashArray { get; set; }

        /// <summary>
        /// Gets or sets type of the series
        /// </summary>
        public SeriesType TypeOfSeries { get; set; }

        /// <summary>
        /// Returns the setting of solid line, the default value of the un-specified items
        /// </summary>
        public static SeriesSetting NewSolidLineSetting(double thickness, Color color)
        {
            // Stroke and point brushes are separate instances of the same colour, so changing one
            // leaves the other unchanged. A null DashArray draws a solid line. LabelValueConverter
            // stays null.
            return new SeriesSetting() 
            { 
                StrokeBrush = new SolidColorBrush(color), 
                StrokeThickness = thickness, 
                DrawPoints = false, 
                PointBrush = new SolidColorBrush(color), 
                DrawLabels = Label.None, 
                DashArray = null,
                TypeOfSeries = SeriesType.ScatterLine
            };
        }

        /// <summary>
        /// Returns the default setting of dashed line
        /// </summary>
        public static SeriesSetting NewDashedLineSetting(double thickness, Color color)
        {
            // Points and labels are off, and stroke and point brushes are separate instances of
            // one colour, as in the solid setting.
            var setting = new SeriesSetting() 
            { 
                StrokeBrush = new SolidColorBrush(color), 
                StrokeThickness = thickness, 
                DrawPoints = false, 
                PointBrush = new SolidColorBrush(color), 
                DrawLabels = Label.None, 
            };

            var dashArray = new DoubleCollection();
            // Dash values are multiples of the stroke thickness. At thickness 1.5 this gives a
            // 12-unit dash and a 3-unit gap.
            dashArray.Add(8);
            dashArray.Add(2);
            setting.DashArray = dashArray;

            // ScatterLine is also the enum's zero value, so this matches what an unset setting
            // would hold.
            setting.TypeOfSeries = SeriesType.ScatterLine;

            return setting;
        }
    }
}
