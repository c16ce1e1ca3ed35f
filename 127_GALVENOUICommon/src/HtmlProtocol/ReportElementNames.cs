namespace GALVENO.UI.Common.HtmlProtocol
{
    /// <summary>
    /// I don't want to have references to DataModel in my project, so I don't use reference on 
    /// the public static string RepTags.ReportPart = "reportpart";
    /// </summary>
    public static class ReportElementNames
    {
        /// <summary>
        /// These values are used as element names in report HTML, so changing one breaks markup
        /// that matches on it.
        /// </summary>
        public const string Part = "reportpart";
        public const string Chapter = "chapter";
        public const string ChapterHeader = "chapterHeader";
        public const string ChapterContent = "chapterContent";
        public const string Content = "content";
        public const string Report = "report";
        /// <summary>
        /// Marks content as watermarked.
        /// </summary>
        public const string Watermark = "watermarked";
    }
}
