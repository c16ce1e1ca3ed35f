/*
 * Writes the workbook model to an .xlsx package. Save creates the package and the workbook part,
 * then writes each sheet through WriteSheet. A single style table and a single shared-string table
 * are shared across all sheets and filled while their cells are built, so their parts are written
 * only after the last sheet. Per sheet, a CellStyleResolver supplies style indexes, and
 * BuildSheetData emits rows and cells in ascending order. Defined names are added last, at their
 * schema position within the workbook element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrideZa.Spreadsheets.Abstractions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace PrideZa.Spreadsheets.OpenXml
{
    /// <summary>
    /// Writes a <see cref="WorkbookModel"/> to an <c>.xlsx</c> file using DocumentFormat.OpenXml,
    /// with shared strings, cell styles (fonts, fills, borders, alignment, number formats),
    /// merged ranges and defined names.
    /// </summary>
    public sealed class OpenXmlWorkbookExporter : IExcelWorkbookExporter
    {
        /// <inheritdoc />
        public void Save(WorkbookModel model, string filePath)
        {
            if (model is null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // The package is disposed at the end of Save, after every part has been saved.
            using var document = SpreadsheetDocument.Create(filePath, SpreadsheetDocumentType.Workbook);

            // Runs before the workbook part exists. It registers an application/xml part with the
            // .xml extension in the package.
            SeedXmlContentTypeDefault(document);

            var workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            var styles = new StyleTable();
            var sharedStrings = new SharedStringTable();

            var sheets = new Sheets();
            workbookPart.Workbook.AppendChild(sheets);

            // SheetId starts at 1 and follows model order, while BuildDefinedNames uses the
            // zero-based position in that same order as LocalSheetId.
            uint sheetIndex = 1;
            foreach (var sheetModel in model.Sheets)
            {
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                WriteSheet(worksheetPart, sheetModel, model, styles, sharedStrings);

                var sheet = new Sheet
                {
                    Name = sheetModel.Name,
                    SheetId = sheetIndex++,
                    Id = workbookPart.GetIdOfPart(worksheetPart)
                };

                if (sheetModel.Visibility == SheetVisibility.Hidden)
                {
                    sheet.State = SheetStateValues.Hidden;
                }

                sheets.AppendChild(sheet);
            }

            // Must run after all sheets are appended, because it inserts the names element right
            // after the sheets element.
            BuildDefinedNames(workbookPart, model);

            // The styles and shared strings are built only now, because every WriteSheet call has
            // added entries to them.
            var stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
            stylesPart.Stylesheet = styles.Build();
            stylesPart.Stylesheet.Save();

            var stringTablePart = workbookPart.AddNewPart<SharedStringTablePart>();
            stringTablePart.SharedStringTable = sharedStrings.Build();
            stringTablePart.SharedStringTable.Save();

            workbookPart.Workbook.Save();
        }

        private static void SeedXmlContentTypeDefault(SpreadsheetDocument doc)
        {
            var marker = doc.AddExtendedPart(
                "http://prideza.example/relationships/contentTypeSeed",
                "application/xml",
                ".xml");
            // Writes the fixed body "<seed/>" as UTF-8 into the marker part.
            using var stream = marker.GetStream(System.IO.FileMode.Create, System.IO.FileAccess.Write);
            var bytes = System.Text.Encoding.UTF8.GetBytes("<seed/>");
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void WriteSheet(
            WorksheetPart worksheetPart,
            SheetModel sheetModel,
            WorkbookModel model,
            StyleTable styles,
            SharedStringTable sharedStrings)
        {
            // Constructing the resolver applies all of the sheet's style ranges up front, before
            // any cell is built.
            var resolver = new CellStyleResolver(sheetModel, model, styles);
            var worksheet = new Worksheet();

            // ECMA-376 fixes the order of worksheet children as cols, then sheetData, then
            // mergeCells, so the appends follow that order.
            var columns = BuildColumns(sheetModel);
            if (columns is not null)
            {
                worksheet.AppendChild(columns);
            }

            worksheet.AppendChild(BuildSheetData(sheetModel, resolver, sharedStrings));

            if (sheetModel.MergedRanges.Count > 0)
            {
                var mergeCells = new MergeCells { Count = (uint)sheetModel.MergedRanges.Count };
                foreach (var range in sheetModel.MergedRanges)
                {
                    mergeCells.AppendChild(new MergeCell { Reference = A1(range) });
                }

                worksheet.AppendChild(mergeCells);
            }

            // The worksheet is attached to its part before the chart writer receives the part, and
            // it is saved only after that call.
            worksheetPart.Worksheet = worksheet;

            if (sheetModel.Chart is not null)
            {
                ScatterLineChartXmlWriter.AddChart(worksheetPart, sheetModel.Name, sheetModel.Chart);
            }

            worksheet.Save();
        }

        private static Columns? BuildColumns(SheetModel sheetModel)
        {
            var widths = ResolveColumnWidths(sheetModel);
            // Returning null instead of an empty Columns element means the sheet then gets no cols
            // element at all.
            if (widths.Count == 0)
            {
                return null;
            }

            var columns = new Columns();
            // Each width becomes its own column entry with Min equal to Max, in ascending column
            // order.
            foreach (var (index, width) in widths.OrderBy(w => w.Key))
            {
                columns.AppendChild(new Column
                {
                    Min = (uint)index,
                    Max = (uint)index,
                    Width = width,
                    CustomWidth = true
                });
            }

            return columns;
        }

        private static Dictionary<int, double> ResolveColumnWidths(SheetModel sheetModel)
        {
            // Copies the explicit widths, so the sheet model's dictionary is never modified.
            var widths = new Dictionary<int, double>(sheetModel.ColumnWidths);
            if (!sheetModel.AutofitColumns)
            {
                return widths;
            }

            // Autofit estimates the width from the column's longest
            // cell text. Explicit widths (above) always win.
            var longest = new Dictionary<int, int>();
            foreach (var (cellRef, cell) in sheetModel.Cells)
            {
                var length = CellTextLength(cell);
                if (!longest.TryGetValue(cellRef.Column, out var current) || length > current)
                {
                    longest[cellRef.Column] = length;
                }
            }

            // Autofit fills in only the columns that hold at least one cell and have no explicit
            // width.
            foreach (var (column, chars) in longest)
            {
                if (!widths.ContainsKey(column))
                {
                    widths[column] = AutofitWidth(chars);
                }
            }

            return widths;
        }

        /// <summary>
        /// Excel's width model: characters * 7 (default Calibri 11) plus 5 px of
        /// padding, converted back to units, truncated to 1/256 resolution.
        /// </summary>
        private static double AutofitWidth(int chars) =>
            System.Math.Truncate((((chars * 7d) + 5d) / 7d) * 256d) / 256d;

        /// <summary>
        /// Follows the same precedence as BuildCell: formula, then number, then rich runs, then
        /// plain text. A formula is counted with any leading '=' it has.
        /// </summary>
        private static int CellTextLength(CellModel cell)
        {
            if (!string.IsNullOrEmpty(cell.Formula))
            {
                return cell.Formula.Length;
            }

            if (cell.IsNumber)
            {
                // The invariant culture keeps the count independent of the machine's culture; for
                // example, 1234.5 counts as 6 characters.
                return cell.Number.ToString(CultureInfo.InvariantCulture).Length;
            }

            if (cell.RichRuns.Count > 0)
            {
                return cell.RichRuns.Sum(r => r.Text?.Length ?? 0);
            }

            return cell.Text?.Length ?? 0;
        }

        private static SheetData BuildSheetData(
            SheetModel sheetModel,
            CellStyleResolver resolver,
            SharedStringTable sharedStrings)
        {
            var sheetData = new SheetData();

            // Cells reachable only through a styled range are created
            // here as well.
            var cellCoordinates = new HashSet<(int Row, int Column)>();
            foreach (var cellRef in sheetModel.Cells.Keys)
            {
                cellCoordinates.Add((cellRef.Row, cellRef.Column));
            }

            foreach (var styled in resolver.StyledCells())
            {
                cellCoordinates.Add(styled);
            }

            // Rows that only have a height set are included too, so they are written as empty rows
            // that carry the height.
            var rowNumbers = new HashSet<int>(cellCoordinates.Select(c => c.Row));
            foreach (var rowNumber in sheetModel.RowHeights.Keys)
            {
                rowNumbers.Add(rowNumber);
            }

            foreach (var rowNumber in rowNumbers.OrderBy(r => r))
            {
                var row = new Row { RowIndex = (uint)rowNumber };
                if (sheetModel.RowHeights.TryGetValue(rowNumber, out var height))
                {
                    row.Height = height;
                    row.CustomHeight = true;
                }

                // Scans every coordinate once per row and writes each row's cells in ascending
                // column order.
                foreach (var column in cellCoordinates.Where(c => c.Row == rowNumber).Select(c => c.Column).OrderBy(c => c))
                {
                    var cellRef = new CellRef(rowNumber, column);
                    // A coordinate that exists only through styling gets EmptyCell, so only its
                    // reference and style are written.
                    var model = sheetModel.Cells.TryGetValue(cellRef, out var found) ? found : EmptyCell;
                    row.AppendChild(BuildCell(cellRef, model, resolver, sharedStrings));
                }

                sheetData.AppendChild(row);
            }

            return sheetData;
        }

        private static Cell BuildCell(CellRef cellRef, CellModel model, CellStyleResolver resolver, SharedStringTable sharedStrings)
        {
            var cell = new Cell { CellReference = A1(cellRef.Row, cellRef.Column) };

            var styleIndex = resolver.ResolveStyleIndex(cellRef.Row, cellRef.Column);
            // Index 0 is the default style, so the attribute is left off.
            if (styleIndex != 0)
            {
                cell.StyleIndex = styleIndex;
            }

            if (!string.IsNullOrEmpty(model.Formula))
            {
                // The model may include a leading '=', which TrimStart removes, including any
                // repeated ones. The cell is written with its formula and no cached value.
                cell.CellFormula = new CellFormula(model.Formula.TrimStart('='));
                return cell;
            }

            if (model.IsNumber)
            {
                cell.DataType = CellValues.Number;
                cell.CellValue = new CellValue(model.Number.ToString(CultureInfo.InvariantCulture));
                return cell;
            }

            if (model.RichRuns.Count > 0)
            {
                cell.DataType = CellValues.SharedString;
                cell.CellValue = new CellValue(sharedStrings.GetRichIndex(model.RichRuns).ToString(CultureInfo.InvariantCulture));
                return cell;
            }

            // Empty or null text produces a cell with only its reference and possibly a style. The
            // empty string is not added to the shared strings.
            if (string.IsNullOrEmpty(model.Text))
            {
                return cell;
            }

            cell.DataType = CellValues.SharedString;
            cell.CellValue = new CellValue(sharedStrings.GetTextIndex(model.Text).ToString(CultureInfo.InvariantCulture));
            return cell;
        }

        private static void BuildDefinedNames(WorkbookPart workbookPart, WorkbookModel model)
        {
            // Returns early when no sheet has defined names, so no empty definedNames element is
            // written.
            if (model.Sheets.All(s => s.DefinedNames.Count == 0))
            {
                return;
            }

            var workbook = workbookPart.Workbook;
            var definedNames = new DefinedNames();

            for (var sheetIndex = 0; sheetIndex < model.Sheets.Count; sheetIndex++)
            {
                var sheetModel = model.Sheets[sheetIndex];
                foreach (var (name, range) in sheetModel.DefinedNames)
                {
                    // The target sheet name is wrapped in single quotes, with inner quotes
                    // doubled. For example, Q1 'Draft' with range B2:D5 becomes 'Q1
                    // ''Draft'''!B2:D5.
                    definedNames.AppendChild(new DefinedName("'" + sheetModel.Name?.Replace("'", "''") + "'!" + A1(range))
                    {
                        Name = name,
                        LocalSheetId = (uint)sheetIndex
                    });
                }
            }

            // Insert per ECMA-376 so definedNames lands right after sheets
            // inside <workbook>.
            var sheets = workbook.GetFirstChild<Sheets>();
            workbook.InsertAfter(definedNames, sheets);
        }

        private static string A1(int row, int column) => $"{ColumnLetter(column)}{row}";

        /// <summary>
        /// Always produces the two-corner form, even for a single cell; for example, column 2, row
        /// 2 gives B2:B2.
        /// </summary>
        private static string A1(CellRange range) => $"{ColumnLetter(range.FirstColumn)}{range.FirstRow}:{ColumnLetter(range.LastColumn)}{range.LastRow}";

        /// <summary>
        /// Converts a column number to bijective base-26 letters. For example, 28: (27 % 26) = 1
        /// gives B, then 27 / 26 = 1 gives A, so the result is AB. 26 gives Z, and zero or less
        /// gives an empty string.
        /// </summary>
        internal static string ColumnLetter(int column)
        {
            var result = string.Empty;
            while (column > 0)
            {
                var remainder = (column - 1) % 26;
                result = (char)('A' + remainder) + result;
                column = (column - 1) / 26;
            }

            return result;
        }

        /// <summary>
        /// A single shared instance used for coordinates that have styling but no cell model.
        /// BuildCell only reads it.
        /// </summary>
        private static readonly CellModel EmptyCell = new() { Text = string.Empty };
    }
}
