namespace SyneLin.Controls.CartesianChart.Model
{
    /// <summary>
    /// Setting of a title
    /// </summary>
    public class TitleSetting
    {
        /// <summary>
        /// Possible position of a title
        /// </summary>
        public enum TitlePosition { Top, Bottom };

        /// <summary>
        /// Gets or sets position of a title
        /// </summary>
        public TitlePosition Position { get; set; }

        /// <summary>
        /// Gets or sets font size of a title
        /// </summary>
        public double FontSize { get; set; }

        /// <summary>
        /// Returns default setting of a title, just only position of a title
        /// </summary>
        public static TitleSetting CreateTopTitle() 
        {
            // The two factories differ only in Position. A TitleSetting created with new instead
            // gets Top and a FontSize of 0.
            return new TitleSetting() { Position = TitlePosition.Top, FontSize = 15.0 };
        }

        /// <summary>
        /// Returns default setting of a title, just only position of a title
        /// </summary>
        public static TitleSetting CreateBottomTitle()
        {
            return new TitleSetting() { Position = TitlePosition.Bottom, FontSize = 15.0 };
        }
    }
}
