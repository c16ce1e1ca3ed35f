namespace PrideZa.Reporting.Abstractions
{
    /// <summary>
    /// Turns an HTML report into an editable document.
    /// </summary>
    public interface IReportDocumentConverter
    {
        /// <summary>
        /// Converts the request's report, writes the result to its OutputPath and returns its bytes.
        /// </summary>
        byte[] ConvertHtmlToWord(ReportConversionRequest request);
    }

    /// <summary>
    /// What to convert and where to put it.
    /// </summary>
    public sealed class ReportConversionRequest
    {
        /// <summary>
        /// The report's HTML; when empty, it is read from SourceHtmlPath.
        /// </summary>
        public string SourceHtml { get; set; }

        public string SourceHtmlPath { get; set; }

        /// <summary>
        /// Path of the original report file: its folder resolves relative image paths and holds
        /// the report's page header file.
        /// </summary>
        public string OriginalFileAddress { get; set; }

        /// <summary>
        /// Path of the document to write.
        /// </summary>
        public string OutputPath { get; set; }
    }
}
