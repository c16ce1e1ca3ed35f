using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using PrideZa.Spreadsheets.Abstractions;
using HorizontalAlignment = PrideZa.Spreadsheets.Abstractions.HorizontalAlignment;
using VerticalAlignment = PrideZa.Spreadsheets.Abstractions.VerticalAlignment;

namespace PrideZa.Spreadsheets.OpenXml;

/// <summary>
/// The workbook's style sheet: interns fonts, fills, borders, number formats and cell formats so
/// that equal styles share one entry, and gives a cell's format index.
/// </summary>
internal sealed class StyleTable
{
    /// <summary>
    /// Custom number formats are numbered from 164; the lower ids are Excel's built-in formats.
    /// </summary>
    private const uint FirstCustomNumberFormatId = 164;

    private const double DefaultFontSize = 11d;

    private readonly List<Font> _fonts = new List<Font>();
    private readonly Dictionary<(bool Bold, double Size), uint> _fontIndices = new Dictionary<(bool, double), uint>();

    private readonly List<Fill> _fills = new List<Fill>();
    private readonly Dictionary<string, uint> _fillIndices = new Dictionary<string, uint>();

    private readonly List<Border> _borders = new List<Border>();
    private readonly Dictionary<(BorderLineStyle, BorderLineStyle, BorderLineStyle, BorderLineStyle), uint> _borderIndices =
        new Dictionary<(BorderLineStyle, BorderLineStyle, BorderLineStyle, BorderLineStyle), uint>();

    private readonly List<NumberingFormat> _numberFormats = new List<NumberingFormat>();
    private readonly Dictionary<string, uint> _numberFormatIds = new Dictionary<string, uint>();

    private readonly List<CellFormat> _cellFormats = new List<CellFormat>();
    private readonly Dictionary<ResolvedStyle, uint> _cellFormatIndices = new Dictionary<ResolvedStyle, uint>();

    public StyleTable()
    {
        // Index 0 of each list is the default: the default font, no fill (and the gray125 fill
        // that the format requires at index 1), no border, the general cell format.
        GetFontIndex(false, DefaultFontSize);
        _fills.Add(new Fill(new PatternFill { PatternType = PatternValues.None }));
        _fills.Add(new Fill(new PatternFill { PatternType = PatternValues.Gray125 }));
        GetBorderIndex(BorderLineStyle.None, BorderLineStyle.None, BorderLineStyle.None, BorderLineStyle.None);
        _cellFormats.Add(new CellFormat { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U, FormatId = 0U });
    }

    /// <summary>
    /// One cell's merged style.
    /// </summary>
    public sealed record ResolvedStyle(
        bool Bold,
        double? FontSize,
        ArgbColor? FillColor,
        HorizontalAlignment Horizontal,
        VerticalAlignment Vertical,
        bool Wrap,
        BorderLineStyle Left,
        BorderLineStyle Right,
        BorderLineStyle Top,
        BorderLineStyle Bottom,
        string? NumberFormat);

    public uint GetCellFormatIndex(ResolvedStyle style)
    {
        if (_cellFormatIndices.TryGetValue(style, out uint existing))
        {
            return existing;
        }

        var format = new CellFormat
        {
            NumberFormatId = GetNumberFormatId(style.NumberFormat),
            FontId = GetFontIndex(style.Bold, style.FontSize ?? DefaultFontSize),
            FillId = GetFillIndex(style.FillColor),
            BorderId = GetBorderIndex(style.Left, style.Right, style.Top, style.Bottom),
            FormatId = 0U
        };
        if (format.NumberFormatId.Value != 0U)
        {
            format.ApplyNumberFormat = true;
        }
        if (format.FontId.Value != 0U)
        {
            format.ApplyFont = true;
        }
        if (format.FillId.Value != 0U)
        {
            format.ApplyFill = true;
        }
        if (format.BorderId.Value != 0U)
        {
            format.ApplyBorder = true;
        }

        if (style.Horizontal != HorizontalAlignment.General || style.Vertical != VerticalAlignment.Bottom || style.Wrap)
        {
            var alignment = new Alignment();
            if (style.Horizontal != HorizontalAlignment.General)
            {
                alignment.Horizontal = ToOpenXml(style.Horizontal);
            }
            if (style.Vertical != VerticalAlignment.Bottom)
            {
                alignment.Vertical = style.Vertical == VerticalAlignment.Top ? VerticalAlignmentValues.Top : VerticalAlignmentValues.Center;
            }
            if (style.Wrap)
            {
                alignment.WrapText = true;
            }
            format.Append(alignment);
            format.ApplyAlignment = true;
        }

        uint index = (uint)_cellFormats.Count;
        _cellFormats.Add(format);
        _cellFormatIndices[style] = index;
        return index;
    }

    public Stylesheet Build()
    {
        var stylesheet = new Stylesheet();
        // The schema orders the children: numFmts, fonts, fills, borders, cellStyleXfs, cellXfs.
        if (_numberFormats.Count > 0)
        {
            var numberingFormats = new NumberingFormats { Count = (uint)_numberFormats.Count };
            foreach (NumberingFormat numberFormat in _numberFormats)
            {
                numberingFormats.Append((NumberingFormat)numberFormat.CloneNode(true));
            }
            stylesheet.Append(numberingFormats);
        }

        stylesheet.Append(new Fonts(Clone(_fonts)) { Count = (uint)_fonts.Count });
        stylesheet.Append(new Fills(Clone(_fills)) { Count = (uint)_fills.Count });
        stylesheet.Append(new Borders(Clone(_borders)) { Count = (uint)_borders.Count });
        stylesheet.Append(new CellStyleFormats(new CellFormat { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U }) { Count = 1U });
        stylesheet.Append(new CellFormats(Clone(_cellFormats)) { Count = (uint)_cellFormats.Count });
        return stylesheet;
    }

    private static IEnumerable<OpenXmlElement> Clone<T>(List<T> elements)
        where T : OpenXmlElement
    {
        foreach (T element in elements)
        {
            yield return element.CloneNode(true);
        }
    }

    private uint GetFontIndex(bool bold, double size)
    {
        if (_fontIndices.TryGetValue((bold, size), out uint existing))
        {
            return existing;
        }

        var font = new Font();
        if (bold)
        {
            font.Append(new Bold());
        }
        font.Append(new FontSize { Val = size });
        font.Append(new FontName { Val = "Calibri" });
        font.Append(new FontFamilyNumbering { Val = 2 });

        uint index = (uint)_fonts.Count;
        _fonts.Add(font);
        _fontIndices[(bold, size)] = index;
        return index;
    }

    private uint GetFillIndex(ArgbColor? color)
    {
        if (color is null)
        {
            return 0U;
        }

        string hex = color.Value.ToHex();
        if (_fillIndices.TryGetValue(hex, out uint existing))
        {
            return existing;
        }

        var fill = new Fill(new PatternFill(
            new ForegroundColor { Rgb = hex },
            new BackgroundColor { Indexed = 64U })
        {
            PatternType = PatternValues.Solid
        });

        uint index = (uint)_fills.Count;
        _fills.Add(fill);
        _fillIndices[hex] = index;
        return index;
    }

    private uint GetBorderIndex(BorderLineStyle left, BorderLineStyle right, BorderLineStyle top, BorderLineStyle bottom)
    {
        var key = (left, right, top, bottom);
        if (_borderIndices.TryGetValue(key, out uint existing))
        {
            return existing;
        }

        // The schema orders the sides: left, right, top, bottom, diagonal.
        var border = new Border(
            Side(new LeftBorder(), left),
            Side(new RightBorder(), right),
            Side(new TopBorder(), top),
            Side(new BottomBorder(), bottom),
            new DiagonalBorder());

        uint index = (uint)_borders.Count;
        _borders.Add(border);
        _borderIndices[key] = index;
        return index;
    }

    private static BorderPropertiesType Side(BorderPropertiesType side, BorderLineStyle style)
    {
        if (style != BorderLineStyle.None)
        {
            side.Style = style switch
            {
                BorderLineStyle.Medium => BorderStyleValues.Medium,
                BorderLineStyle.Thick => BorderStyleValues.Thick,
                _ => BorderStyleValues.Thin
            };
            side.Append(new Color { Indexed = 64U });
        }

        return side;
    }

    private uint GetNumberFormatId(string? format)
    {
        if (string.IsNullOrEmpty(format))
        {
            return 0U;
        }

        if (_numberFormatIds.TryGetValue(format, out uint existing))
        {
            return existing;
        }

        uint id = FirstCustomNumberFormatId + (uint)_numberFormats.Count;
        _numberFormats.Add(new NumberingFormat { NumberFormatId = id, FormatCode = format });
        _numberFormatIds[format] = id;
        return id;
    }

    private static HorizontalAlignmentValues ToOpenXml(HorizontalAlignment alignment)
    {
        switch (alignment)
        {
            case HorizontalAlignment.Left:
                return HorizontalAlignmentValues.Left;
            case HorizontalAlignment.Center:
                return HorizontalAlignmentValues.Center;
            case HorizontalAlignment.Right:
                return HorizontalAlignmentValues.Right;
            default:
                return HorizontalAlignmentValues.General;
        }
    }
}
