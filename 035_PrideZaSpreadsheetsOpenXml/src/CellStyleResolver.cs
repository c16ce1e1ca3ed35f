/*
 * Builds one set of style settings for each cell covered by the sheet model's named-style,
 * number-format, horizontal-alignment and wrap-text ranges, and turns it into a workbook style
 * index on request. The constructor applies all ranges in a fixed order (named styles, number
 * formats, alignments, wrap), so a later kind overrides an earlier one for the same setting. Cells
 * are kept in one dictionary under a packed row/column key, which StyledCells unpacks so the
 * exporter can also emit styled cells that hold no value.
 */
using System.Collections.Generic;
using PrideZa.Spreadsheets.Abstractions;

namespace PrideZa.Spreadsheets.OpenXml;

/// <summary>
/// Merges the sheet model's cell styles (base style, number format,
/// alignment) into one cascade per cell and interns the result in the
/// workbook <see cref="StyleTable"/>.
/// </summary>
internal sealed class CellStyleResolver
{
    private readonly StyleTable _styles;
    /// <summary>
    /// Only cells touched by some range get an entry; every other cell resolves to style index 0.
    /// </summary>
    private readonly Dictionary<long, Accumulator> _cells = new();

    public CellStyleResolver(SheetModel sheetModel, WorkbookModel model, StyleTable styles)
    {
        _styles = styles;

        foreach (var range in sheetModel.StyledRanges)
        {
            // A range naming a style missing from the workbook's style dictionary is skipped
            // silently.
            if (model.Styles.TryGetValue(range.StyleName, out var style))
            {
                ApplyOverRange(range.Range, a => a.ApplyStyle(style));
            }
        }

        foreach (var format in sheetModel.NumberFormats)
        {
            ApplyOverRange(format.Range, a => a.ApplyNumberFormat(format.Format));
        }

        foreach (var alignment in sheetModel.HorizontalAlignments)
        {
            ApplyOverRange(alignment.Range, a => a.ApplyHorizontal(alignment.Alignment));
        }

        foreach (var wrapRange in sheetModel.WrapTextRanges)
        {
            ApplyOverRange(wrapRange, a => a.ApplyWrap());
        }
    }

    public uint ResolveStyleIndex(int row, int column)
    {
        return _cells.TryGetValue(Key(row, column), out var accumulator)
            ? _styles.GetCellFormatIndex(accumulator.ToResolved())
            : 0;
    }

    public IEnumerable<(int Row, int Column)> StyledCells()
    {
        foreach (var key in _cells.Keys)
        {
            yield return ((int)(key >> 20), (int)(key & 0xFFFFF));
        }
    }

    private void ApplyOverRange(CellRange range, System.Func<Accumulator, Accumulator> mutate)
    {
        for (var row = range.FirstRow; row <= range.LastRow; row++)
        {
            for (var column = range.FirstColumn; column <= range.LastColumn; column++)
            {
                var key = Key(row, column);
                // For a new cell, existing is the default Accumulator with nothing set. The struct
                // is passed to mutate by value, so the changed copy must be written back.
                _cells.TryGetValue(key, out var existing);
                _cells[key] = mutate(existing);
            }
        }
    }

    /// <summary>
    /// The column fills the low 20 bits and the row the bits above. For example, row 3, column 2
    /// gives (3 &lt;&lt; 20) | 2 = 3145730, and StyledCells unpacks that back to (3, 2) only while
    /// columns stay below 2^20.
    /// </summary>
    private static long Key(int row, int column) => ((long)row << 20) | (uint)column;

    private struct Accumulator
    {
        private bool _bold;
        private double? _fontSize;
        private ArgbColor? _fillColor;
        private HorizontalAlignment _horizontal;
        private VerticalAlignment _vertical;
        private bool _wrap;
        private BorderLineStyle _left, _right, _top, _bottom;
        private string? _numberFormat;

        /// <summary>
        /// Replaces every setting the style carries, so with overlapping styles the later range
        /// wins. Wrap is the exception: it stays on once set. The number format is not touched.
        /// </summary>
        public Accumulator ApplyStyle(CellStyle style)
        {
            _bold = style.Bold;
            _fontSize = style.FontSize;
            _fillColor = style.FillColor;
            _horizontal = style.HorizontalAlignment;
            _vertical = style.VerticalAlignment;
            _wrap = _wrap || style.WrapText;
            _left = style.BorderLeft;
            _right = style.BorderRight;
            _top = style.BorderTop;
            _bottom = style.BorderBottom;
            return this;
        }

        public Accumulator ApplyNumberFormat(string format)
        {
            _numberFormat = format;
            return this;
        }

        public Accumulator ApplyHorizontal(HorizontalAlignment alignment)
        {
            _horizontal = alignment;
            return this;
        }

        public Accumulator ApplyWrap()
        {
            _wrap = true;
            return this;
        }

        public StyleTable.ResolvedStyle ToResolved() =>
            new(_bold, _fontSize, _fillColor, _horizontal, _vertical, _wrap, _left, _right, _top, _bottom, _numberFormat);
    }
}
