namespace SyneLin.Controls.CartesianChart.Model
{
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Point annotation setting
    /// </summary>
    public class PointAnnotationSetting : AnnotationSetting
    {
        /// <summary>
        /// Possible types of the shape
        /// </summary>
        public enum ShapeStyle { OnlyLabel, Circle, CircleWithFlag, Square, SquareWithFlag }

        /// <summary>
        /// The default colors for point annotation
        /// </summary>
        private static SolidColorBrush black = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// These brushes are single static instances shared by every setting built from NewDefault.
        /// Changing one of them changes the look of all those settings.
        /// </summary>
        private static SolidColorBrush gray = new SolidColorBrush(Colors.Gray);
        private static SolidColorBrush transparent = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Gets or sets shape around the point
        /// </summary>
        public ShapeStyle Shape { get; set; }

        /// <summary>
        /// Gets or sets size of the shape
        /// </summary>
        public double ShapeSize { get; set; }

        /// <summary>
        /// Returns annotation of a point in circular shape, the default value of un-specified items
        /// </summary>
        public static PointAnnotationSetting NewCircle(Color color, double size = 4.0)
        {
            var brush = new SolidColorBrush(color);

            var pAnnotation = PointAnnotationSetting.NewDefault();
            pAnnotation.AnnotationBrush = brush;
            pAnnotation.ShapeSize = size;
            pAnnotation.Shape = ShapeStyle.Circle;
            // Only the circle factory moves the label to Bottom. The square and flag factories
            // keep the default Top.
            pAnnotation.LabelVerticalAlignment = VerticalAlignment.Bottom;

            return pAnnotation;
        }

        /// <summary>
        /// Returns annotation of a point in square shape, the default value of un-specified items
        /// </summary>
        public static PointAnnotationSetting NewSquare(Color color, double size = 4.0)
        {
            var brush = new SolidColorBrush(color);
            // The square keeps the transparent label background and black text, so only the shape
            // itself takes the colour.
            var pAnnotation = NewDefault();
            pAnnotation.AnnotationBrush = brush;
            pAnnotation.ShapeSize = size;
            pAnnotation.Shape = ShapeStyle.Square;

            return pAnnotation;
        }

        /// <summary>
        /// Returns annotation of a point in circle-with-flag shape, the default value of un-specified items
        /// </summary>
        public static PointAnnotationSetting NewCircleWithFlag(Color color, double size = 4.0)
        {
            var brush = new SolidColorBrush(color);

            var pAnnotation = PointAnnotationSetting.NewDefault();
            pAnnotation.AnnotationBrush = brush;
            // The flag background takes the shape colour, so flag and marker match.
            pAnnotation.LabelBackground = brush;
            // The text colour matches the default black, but it is a new brush rather than the
            // shared static one.
            pAnnotation.LabelForeground = new SolidColorBrush(Colors.Black);
            pAnnotation.ShapeSize = size;
            pAnnotation.Shape = ShapeStyle.CircleWithFlag;

            return pAnnotation;
        }

        /// <summary>
        /// New default
        /// </summary>
        private static PointAnnotationSetting NewDefault()
        {
            // The defaults are a gray circle of size 4 with black label text on a transparent
            // background.
            var pAnnotation = new PointAnnotationSetting() 
            { 
                Shape = ShapeStyle.Circle, 
                ShapeSize = 4.0, 
                AnnotationBrush = gray, 
                LabelForeground = black,
                LabelBackground = transparent
            };

            return pAnnotation;
        }
    }
}
