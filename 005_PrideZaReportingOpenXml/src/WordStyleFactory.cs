using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PrideZa.Reporting.OpenXml;

/// <summary>
/// Adds the report's paragraph styles to the document's style definitions: the headings
/// (H1H2Style, H3Style), body text (textStyle), table text and table header text, and the page
/// header text. A style the document already defines is kept.
/// </summary>
internal static class WordStyleFactory
{
    public static void EnsureStyles(Styles styles, ReportStyleOptions options)
    {
        Ensure(styles, "H1H2Style", "Heading 1-2", options.DefaultFontName, options.HeaderTextColorHex, 14f, bold: true, keepNext: true);
        Ensure(styles, "H3Style", "Heading 3", options.DefaultFontName, options.HeaderTextColorHex, 12f, bold: true, keepNext: true);
        Ensure(styles, "textStyle", "Report text", options.DefaultFontName, null, options.TableTextSize, bold: false, keepNext: false);
        Ensure(styles, "tableTextStyle", "Table text", options.DefaultFontName, null, options.TableTextSize, bold: false, keepNext: false);
        Ensure(styles, "tableHeaderTextStyle", "Table header text", options.DefaultFontName, null, options.TableHeaderTextSize, bold: true, keepNext: false);
        Ensure(styles, "headerTextStyle", "Page header text", options.DefaultFontName, options.HeaderTextStyleColorHex, options.HeaderTextSize, bold: false, keepNext: false);
    }

    private static void Ensure(Styles styles, string styleId, string name, string fontName, string colorHex, float sizePoints, bool bold, bool keepNext)
    {
        if (styles.Elements<Style>().Any(s => s.StyleId?.Value == styleId))
        {
            return;
        }

        var runProperties = new StyleRunProperties();
        runProperties.Append(new RunFonts { Ascii = fontName, HighAnsi = fontName, ComplexScript = fontName });
        if (bold)
        {
            runProperties.Append(new Bold());
        }
        if (!string.IsNullOrEmpty(colorHex))
        {
            runProperties.Append(new Color { Val = colorHex });
        }
        // Sizes are written in half-points.
        runProperties.Append(new FontSize { Val = ((int)(sizePoints * 2)).ToString(CultureInfo.InvariantCulture) });

        var paragraphProperties = new StyleParagraphProperties();
        if (keepNext)
        {
            paragraphProperties.Append(new KeepNext());
        }
        paragraphProperties.Append(new SpacingBetweenLines { Before = "0", After = "60" });

        styles.Append(new Style(
            new StyleName { Val = name },
            new PrimaryStyle(),
            paragraphProperties,
            runProperties)
        {
            Type = StyleValues.Paragraph,
            StyleId = styleId,
            CustomStyle = true
        });
    }
}
