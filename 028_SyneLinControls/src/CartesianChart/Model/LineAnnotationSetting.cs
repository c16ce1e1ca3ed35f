namespace SyneLin.Controls.CartesianChart.Model
{
    using System.Windows.Media;

    /// <summary>
    /// Line annotation setting
    /// </summary>
    public class LineAnnotationSetting : AnnotationSetting
    {
        /// <summary>
        /// Line orientation
        /// </summary>
        public enum OrientationEnum
        {
            Horizontal,
            Vertical
        }

        /// <summary>
        /// The default colors for line annotation
        /// </summary>
        private static SolidColorBrush black = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// These brushes are single static instances shared by every setting built from NewDefault.
        /// Changing one of them changes the look of all those settings.
        /// </summary>
        private static SolidColorBrush gray = new SolidColorBrush(Colors.Gray);
        private static SolidColorBrush transparent = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// Gets or sets thickness of the line
        /// </summary>
        public double StrokeThickness { get; set; }
        
        /// <summary>
        /// Gets or sets dash array of the line
        /// </summary>
        public DoubleCollection DashArray { get; set; }

        /// <summary>
        /// Gets or sets orientation of the line
        /// </summary>
        public OrientationEnum Orientation { get; set; }

        /// <summary>
        /// Returns new solid line annotation, the default value of un-specified items
        /// </summary>
        public static LineAnnotationSetting NewSolidLineAnnotation(Color color, OrientationEnum orientation, double thickness = 1.0)
        {
            // One brush is used for both the line and the label background, so the label sits on
            // the line colour. LabelForeground stays the shared black.
            var brush = new SolidColorBrush(color);
            var lAnnotation = NewDefault(orientation);
            lAnnotation.AnnotationBrush = brush;
            lAnnotation.StrokeThickness = thickness;
            lAnnotation.LabelBackground = brush;

            return lAnnotation;
        }

        /// <summary>
        ///Returns dashed line annotation, the default value of un-specified items
        /// </summary>
        public static LineAnnotationSetting NewDashedLineAnnotation(Color color, OrientationEnum orientation, double thickness = 1.0)
        {
            // Unlike the solid variant, the dashed one keeps the transparent label background from
            // NewDefault.
            var brush = new SolidColorBrush(color);

            var lAnnotation = NewDefault(orientation);
            lAnnotation.AnnotationBrush = brush;
            lAnnotation.StrokeThickness = thickness;
            var dashArray = new DoubleCollection();
            // Dash values are multiples of the stroke thickness. At thickness 2 this gives a
            // 16-unit dash and a 4-unit gap.
            dashArray.Add(8);
            dashArray.Add(2);
            lAnnotation.DashArray = dashArray;

            return lAnnotation;
        }

        /// <summary>
        /// New default
        /// </summary>
        private static LineAnnotationSetting NewDefault(OrientationEnum orientation)
        {
            // The defaults are a gray solid line of thickness 1 with black label text on a
            // transparent background. The label alignments are left at Top and Left.
            var lAnnotation = new LineAnnotationSetting()
            {
                AnnotationBrush = LineAnnotationSetting.gray,
                LabelForeground = LineAnnotationSetting.black,
                LabelBackground = LineAnnotationSetting.transparent,
                Orientation = orientation,
                DashArray = null,
                StrokeThickness = 1.0
            };

            return lAnnotation;
        }
    }
}
