using AngleSharp.Html.Parser;
using System.IO;

namespace PrideZa.Reporting.OpenXml;

// Extracts the HTML-report header: the table nested in the <thead> of the report's main table.
//
// The header is read from a sibling <Name>Header file when it exists, otherwise from the report
// file itself.
internal static class ReportHeaderSource
{
    public static string? TryGetHeaderHtml(string? originalFileAddress)
    {
        if (string.IsNullOrEmpty(originalFileAddress))
        {
            return null;
        }

        // A bare file name has no directory, so no header lookup is attempted.
        string directory = Path.GetDirectoryName(originalFileAddress);
        if (string.IsNullOrEmpty(directory))
        {
            return null;
        }

        string name = Path.GetFileNameWithoutExtension(originalFileAddress);
        string extension = Path.GetExtension(originalFileAddress);
        string headerFile = Path.Combine(directory, name + "Header" + extension); // e.g. Capture.html -> CaptureHeader.html
        // Falls back to the report file itself, e.g. Capture.html when CaptureHeader.html is
        // absent.
        string source = File.Exists(headerFile) ? headerFile : Path.Combine(directory, name + extension);
        if (!File.Exists(source))
        {
            return null;
        }

        var doc = new HtmlParser().ParseDocument(File.ReadAllText(source));
        // Takes the first table nested in the thead of the first table whose class contains
        // mainTable; null when there is none.
        return doc.QuerySelector("table[class*='mainTable'] > thead table")?.OuterHtml;
    }
}
