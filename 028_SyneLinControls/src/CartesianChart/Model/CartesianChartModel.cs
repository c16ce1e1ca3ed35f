namespace SyneLin.Controls.CartesianChart.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// Model of a cartesian chart
    /// </summary>
    public class CartesianChartModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CartesianChartModel()
        {
            // The list starts empty, so Elements is never null unless a caller assigns null.
            this.elements = new List<ChartElement>();
        }

        private IList<ChartElement> elements;

        /// <summary>
        /// Gets or sets all elements in the cartesian chart
        /// </summary>
        public IList<ChartElement> Elements 
        { 
            get { return this.elements; }
            // The given list is stored as is, not copied, so later changes to it by the caller
            // show in the model. Null is accepted.
            set { this.elements = value; }
        }

        /// <summary>
        /// Base class of any cartesian chart element
        /// </summary>
        public abstract class ChartElement
        {
            /// <summary>
            /// This base carries no data. It only gives series, annotations, axes, titles and
            /// legends a common type for Elements.
            /// </summary>
            protected ChartElement() { }
        }

        /// <summary>
        /// This model constitutes a series of points along with a style setting
        /// </summary>
        public class Series : ChartElement
        {
            /// <summary>
            /// Gets or sets sequence of numerical (x,y) pairs  
            /// </summary>
            public IEnumerable<IChartPoint> Nodes { get; set; }

            /// <summary>
            /// Gets or sets style to draws the series
            /// </summary>
            public SeriesSetting Style { get; set; }

            /// <summary>
            /// Gets or sets legend of series
            /// </summary>
            public string LegendCaption { get; set; }
        }

        /// <summary>
        /// This model constitutes a annotation along with style settings
        /// </summary>
        public class Annotation : ChartElement
        {
            /// <summary>
            /// Gets or sets annotation text
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// Gets or sets position of annotation boundary along x-axis 
            /// </summary>
            public double Xvalue { get; set; }

            /// <summary>
            /// Gets or sets position of annotation boundary along y-axis
            /// </summary>
            public double Yvalue { get; set; }

            /// <summary>
            /// Gets or sets style to draws the annotation
            /// </summary>
            public AnnotationSetting Style { get; set; }
        }

        /// <summary>
        /// This model constitutes an axis of the cartesian chart
        /// </summary>
        public class Axis : ChartElement
        {
            /// <summary>
            /// The ident names the chart edge an axis sits on: X axes at the top or bottom, Y axes
            /// at the left or right.
            /// </summary>
            public enum AxisIdent { XTop, XBottom, YLeft, YRight }

            /// <summary>
            /// Gets or sets title of an axis
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// Gets or sets identification of an axis
            /// </summary>
            public AxisIdent AxisIndentification { get; set; }

            /// <summary>
            /// Gets or sets style to draws this axis
            /// </summary>
            public AxisSetting Style { get; set; }

            /// <summary>
            /// Gets or sets flag that axis labels are drawn or not
            /// </summary>
            public bool ShowLabels { get; set; }
        }

        /// <summary>
        /// This model constitutes a chart title
        /// </summary>
        public class ChartTitle : ChartElement
        {
            /// <summary>
            /// Gets or sets title of the chart
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// Gets or sets style of the title
            /// </summary>
            public TitleSetting Style { get; set; }
        }

        /// <summary>
        /// This model creates a legend control
        /// </summary>
        public class Legend : ChartElement
        {
        }
    }
}
