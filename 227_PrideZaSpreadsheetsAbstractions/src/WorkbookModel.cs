using System.Collections.Generic;

namespace PrideZa.Spreadsheets.Abstractions
{
    /// <summary>
    /// Writes a workbook model to a spreadsheet file.
    /// </summary>
    public interface IExcelWorkbookExporter
    {
        void Save(WorkbookModel model, string filePath);
    }

    /// <summary>
    /// A workbook: its sheets in order and its named cell styles.
    /// </summary>
    public sealed class WorkbookModel
    {
        public List<SheetModel> Sheets { get; } = new List<SheetModel>();

        /// <summary>
        /// Cell styles by name; a sheet's styled range names one of them.
        /// </summary>
        public Dictionary<string, CellStyle> Styles { get; } = new Dictionary<string, CellStyle>();
    }

    public enum SheetVisibility
    {
        Visible,
        Hidden
    }

    /// <summary>
    /// One sheet: cells by position (rows and columns count from 1), sizes, merged ranges, defined
    /// names, the ranges that take a style, number format, alignment or wrapping, and an optional
    /// chart.
    /// </summary>
    public sealed class SheetModel
    {
        public string Name { get; set; }

        public SheetVisibility Visibility { get; set; }

        public Dictionary<CellRef, CellModel> Cells { get; } = new Dictionary<CellRef, CellModel>();

        /// <summary>
        /// Column widths in Excel's character units, by column number.
        /// </summary>
        public Dictionary<int, double> ColumnWidths { get; } = new Dictionary<int, double>();

        /// <summary>
        /// Columns without an explicit width get one from their longest text.
        /// </summary>
        public bool AutofitColumns { get; set; }

        /// <summary>
        /// Row heights in points, by row number.
        /// </summary>
        public Dictionary<int, double> RowHeights { get; } = new Dictionary<int, double>();

        public List<CellRange> MergedRanges { get; } = new List<CellRange>();

        /// <summary>
        /// Names local to this sheet and the ranges they stand for.
        /// </summary>
        public Dictionary<string, CellRange> DefinedNames { get; } = new Dictionary<string, CellRange>();

        public List<StyledRange> StyledRanges { get; } = new List<StyledRange>();

        public List<NumberFormatRange> NumberFormats { get; } = new List<NumberFormatRange>();

        public List<HorizontalAlignmentRange> HorizontalAlignments { get; } = new List<HorizontalAlignmentRange>();

        public List<CellRange> WrapTextRanges { get; } = new List<CellRange>();

        public ChartDefinition Chart { get; set; }
    }

    /// <summary>
    /// Position of a cell; rows and columns count from 1.
    /// </summary>
    public readonly record struct CellRef(int Row, int Column);

    /// <summary>
    /// A rectangle of cells, both corners included.
    /// </summary>
    public readonly record struct CellRange(int FirstRow, int FirstColumn, int LastRow, int LastColumn);

    /// <summary>
    /// The content of a cell: a formula, a number, rich text runs or a plain text (in that order
    /// of precedence).
    /// </summary>
    public sealed class CellModel
    {
        private double number;

        public string Text { get; set; }

        /// <summary>
        /// Setting a number makes the cell a number cell.
        /// </summary>
        public double Number
        {
            get => number;
            set
            {
                number = value;
                IsNumber = true;
            }
        }

        public bool IsNumber { get; private set; }

        /// <summary>
        /// Formula text, with or without its leading '='.
        /// </summary>
        public string Formula { get; set; }

        public List<RichTextRun> RichRuns { get; } = new List<RichTextRun>();
    }

    public sealed class RichTextRun
    {
        public string Text { get; set; }

        public bool Bold { get; set; }

        public bool Subscript { get; set; }
    }

    public sealed class StyledRange
    {
        public CellRange Range { get; set; }

        public string StyleName { get; set; }
    }

    public sealed class NumberFormatRange
    {
        public CellRange Range { get; set; }

        /// <summary>
        /// Excel number format code, e.g. "0.00".
        /// </summary>
        public string Format { get; set; }
    }

    public sealed class HorizontalAlignmentRange
    {
        public CellRange Range { get; set; }

        public HorizontalAlignment Alignment { get; set; }
    }
}
