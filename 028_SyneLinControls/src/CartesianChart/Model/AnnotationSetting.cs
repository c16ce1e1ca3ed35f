namespace SyneLin.Controls.CartesianChart.Model
{
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Annotation setting
    /// </summary>
    public abstract class AnnotationSetting
    {
        /// <summary>
        /// Only subclasses can be created. Brushes start null, and the unset alignments start at
        /// Top and Left, until a factory or caller assigns them.
        /// </summary>
        protected AnnotationSetting()
        {

        }
        
        /// <summary>
        /// Gets or sets brush for annotation
        /// </summary>
        public Brush AnnotationBrush { get; set; }

        /// <summary>
        /// Gets or sets label foreground color
        /// </summary>
        public Brush LabelForeground { get; set; }

        /// <summary>
        /// Gets or sets label background color
        /// </summary>
        public Brush LabelBackground { get; set; }

        /// <summary>
        /// Gets or sets vertical label alignment
        /// </summary>
        public VerticalAlignment LabelVerticalAlignment { get; set; }

        /// <summary>
        /// Gets or sets horizontal label alignment
        /// </summary>
        public HorizontalAlignment LabelHorizontalAlignment { get; set; }
    }
}
