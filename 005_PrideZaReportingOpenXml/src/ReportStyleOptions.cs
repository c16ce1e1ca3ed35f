/*
 * Holds the default font, colours, text sizes and cell padding that the converter creates once,
 * unchanged, and passes to the Word styling pass.
 */
namespace PrideZa.Reporting.OpenXml;

// Report-wide look options used by the Word styling pass.
internal sealed class ReportStyleOptions
{
    public const string NotOkText = "Not OK!";

    public string DefaultFontName { get; set; } = "Arial";

    /// <summary>
    /// Colours are six-digit RGB hex strings with no leading '#'.
    /// </summary>
    public string HeaderTextColorHex { get; set; } = "F36E22";

    public string TableBorderColorHex { get; set; } = "808080";

    public string TableHeaderBackgroundHex { get; set; } = "EFEEEE";

    public string TableNotOkColorHex { get; set; } = "FF0000";

    public string HeaderTextStyleColorHex { get; set; } = "808080";

    public float TableTextSize { get; set; } = 10.0f;

    public float TableHeaderTextSize { get; set; } = 10.0f;

    public float HeaderTextSize { get; set; } = 9.0f;

    public int TablePaddingTwips { get; set; } = 100;
}
