using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CSInfrastructure.Exceptions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ModelExchanger.Excel.Conversion.Implementation
{
    /// <summary>
    /// One sheet of a SAF workbook: a header row, then one row per object. Cells hold text,
    /// numbers (double) or nothing (null).
    /// </summary>
    internal sealed class SheetTable
    {
        private readonly Dictionary<string, int> columns;

        internal SheetTable(string name, IReadOnlyList<string> headers)
        {
            this.Name = name;
            this.Headers = headers;
            this.columns = headers.Select((header, index) => (header, index))
                .Where(column => !string.IsNullOrWhiteSpace(column.header))
                .GroupBy(column => column.header.Trim(), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key, group => group.First().index, StringComparer.OrdinalIgnoreCase);
        }

        internal string Name { get; }

        internal IReadOnlyList<string> Headers { get; }

        internal List<object[]> Rows { get; } = new List<object[]>();

        internal void Add(params object[] cells) => this.Rows.Add(cells);

        /// <summary>The text of a cell (numbers in invariant culture); null when empty or when the sheet has no such column.</summary>
        internal string Text(object[] row, string header)
        {
            if (!this.columns.TryGetValue(header, out var index) || index >= row.Length || row[index] == null)
            {
                return null;
            }

            var text = row[index] is double number ? number.ToString("R", CultureInfo.InvariantCulture) : row[index].ToString().Trim();
            return text.Length == 0 ? null : text;
        }
    }

    /// <summary>Writes and reads the sheets of an .xlsx workbook with the Open XML SDK.</summary>
    internal static class WorkbookFile
    {
        internal static void Write(IEnumerable<SheetTable> sheets, Stream stream)
        {
            using (var document = SpreadsheetDocument.Create(stream, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook(new Sheets());
                uint sheetId = 1;
                foreach (var table in sheets)
                {
                    var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    var data = new SheetData();
                    data.Append(NewRow(1, table.Headers.Cast<object>().ToArray()));
                    uint rowIndex = 2;
                    foreach (var row in table.Rows)
                    {
                        data.Append(NewRow(rowIndex++, row));
                    }

                    worksheetPart.Worksheet = new Worksheet(data);
                    workbookPart.Workbook.Sheets.Append(new Sheet
                    {
                        Id = workbookPart.GetIdOfPart(worksheetPart),
                        SheetId = sheetId++,
                        Name = table.Name
                    });
                }

                workbookPart.Workbook.Save();
            }
        }

        /// <summary>All sheets of the workbook by name; the first row of each is its header row.</summary>
        internal static IReadOnlyDictionary<string, SheetTable> Read(Stream stream)
        {
            SpreadsheetDocument document;
            try
            {
                document = SpreadsheetDocument.Open(stream, false);
            }
            catch (Exception exception) when (exception is OpenXmlPackageException || exception is FileFormatException || exception is InvalidDataException || exception is IOException)
            {
                throw new ModelExchangerException("The SAF file is not an Excel workbook", exception);
            }

            using (document)
            {
                var workbookPart = document.WorkbookPart ?? throw new ModelExchangerException("The SAF file holds no workbook");
                var sharedStrings = workbookPart.SharedStringTablePart?.SharedStringTable?.Elements<SharedStringItem>().Select(item => item.InnerText).ToArray() ?? new string[0];
                var tables = new Dictionary<string, SheetTable>(StringComparer.OrdinalIgnoreCase);
                foreach (var sheet in workbookPart.Workbook.Sheets.Elements<Sheet>())
                {
                    if (!(workbookPart.GetPartById(sheet.Id) is WorksheetPart worksheetPart))
                    {
                        continue;
                    }

                    var rows = worksheetPart.Worksheet.Descendants<Row>().Select(row => ReadRow(row, sharedStrings)).ToList();
                    if (rows.Count == 0)
                    {
                        continue;
                    }

                    var table = new SheetTable(sheet.Name, rows[0].Select(cell => cell?.ToString()).ToArray());
                    table.Rows.AddRange(rows.Skip(1).Where(row => row.Any(cell => cell != null)));
                    tables[sheet.Name] = table;
                }

                return tables;
            }
        }

        private static Row NewRow(uint index, object[] cells)
        {
            var row = new Row { RowIndex = index };
            for (int column = 0; column < cells.Length; column++)
            {
                var reference = ColumnName(column) + index.ToString(CultureInfo.InvariantCulture);
                switch (cells[column])
                {
                    case null:
                        break;
                    case double number:
                        row.Append(new Cell { CellReference = reference, DataType = CellValues.Number, CellValue = new CellValue(number.ToString("R", CultureInfo.InvariantCulture)) });
                        break;
                    default:
                        row.Append(new Cell { CellReference = reference, DataType = CellValues.InlineString, InlineString = new InlineString(new Text(cells[column].ToString())) });
                        break;
                }
            }

            return row;
        }

        private static object[] ReadRow(Row row, string[] sharedStrings)
        {
            var cells = new List<object>();
            int next = 0;
            foreach (var cell in row.Elements<Cell>())
            {
                int column = cell.CellReference?.Value != null ? ColumnIndex(cell.CellReference.Value) : next;
                while (cells.Count <= column)
                {
                    cells.Add(null);
                }

                cells[column] = CellValueOf(cell, sharedStrings);
                next = column + 1;
            }

            return cells.ToArray();
        }

        private static object CellValueOf(Cell cell, string[] sharedStrings)
        {
            var type = cell.DataType?.Value;
            if (type == CellValues.InlineString)
            {
                return cell.InlineString?.InnerText;
            }

            var text = cell.CellValue?.Text;
            if (text == null)
            {
                return null;
            }

            if (type == CellValues.SharedString)
            {
                return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var index) && index >= 0 && index < sharedStrings.Length ? sharedStrings[index] : null;
            }

            if ((type == null || type == CellValues.Number) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return number;
            }

            return text;
        }

        private static string ColumnName(int index)
        {
            var name = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26)
            {
                name = (char)('A' + (index - 1) % 26) + name;
            }

            return name;
        }

        private static int ColumnIndex(string reference)
        {
            int index = 0;
            foreach (var character in reference.TakeWhile(char.IsLetter))
            {
                index = index * 26 + (char.ToUpperInvariant(character) - 'A' + 1);
            }

            return index - 1;
        }
    }
}
