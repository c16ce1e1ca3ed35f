using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PrideZa.Spreadsheets.Abstractions;
using PrideZa.Spreadsheets.OpenXml;
using Xunit;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using CellStyle = PrideZa.Spreadsheets.Abstractions.CellStyle;

namespace Tests.PrideZaSpreadsheetsOpenXml
{
	public class OpenXmlWorkbookExporterTests
	{
		// A sheet of x/y values with a bold header and a scatter chart over them, saved and read
		// back with the SDK: the cells (shared strings and numbers), the header's style, the
		// sheet-local name, and the chart's series ranges and symmetric axes.
		[Fact]
		public void WorkbookWithScatterChart()
		{
			var sheet = new SheetModel { Name = "Curve", AutofitColumns = true };
			sheet.Cells[new CellRef(1, 1)] = new CellModel { Text = "x" };
			sheet.Cells[new CellRef(1, 2)] = new CellModel { Text = "y" };
			double[] xs = { -2, 0, 3 };
			for (int i = 0; i < xs.Length; i++)
			{
				sheet.Cells[new CellRef(i + 2, 1)] = new CellModel { Number = xs[i] };
				sheet.Cells[new CellRef(i + 2, 2)] = new CellModel { Formula = "=A" + (i + 2) + "*2" };
			}
			sheet.StyledRanges.Add(new StyledRange { Range = new CellRange(1, 1, 1, 2), StyleName = "Head" });
			sheet.DefinedNames["Values"] = new CellRange(2, 1, 4, 2);
			var chart = new ChartDefinition { AxisMax = 10, TopRow = 6 };
			chart.Series.Add(new ChartSeries { Name = "y = 2x", Categories = new CellRange(2, 1, 4, 1), Values = new CellRange(2, 2, 4, 2) });
			sheet.Chart = chart;
			var model = new WorkbookModel();
			model.Sheets.Add(sheet);
			model.Styles["Head"] = new CellStyle { Bold = true, FillColor = new ArgbColor(255, 239, 238, 238), BorderBottom = BorderLineStyle.Thin };

			string path = Path.Combine(Path.GetTempPath(), "wb" + Guid.NewGuid().ToString("N") + ".xlsx");
			try
			{
				new OpenXmlWorkbookExporter().Save(model, path);

				using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, false))
				{
					var errors = new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(document).Select(e => e.Path?.XPath + " " + e.Description).ToArray();
					Assert.True(errors.Length == 0, string.Join("\n", errors));
					WorkbookPart workbook = document.WorkbookPart;
					Sheet sheetEntry = workbook.Workbook.Sheets.Elements<Sheet>().Single();
					Assert.Equal("Curve", sheetEntry.Name.Value);
					var worksheetPart = (WorksheetPart)workbook.GetPartById(sheetEntry.Id);
					Cell[] cells = worksheetPart.Worksheet.Descendants<Cell>().ToArray();
					string[] strings = workbook.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().Select(s => s.InnerText).ToArray();
					Cell a1 = cells.Single(c => c.CellReference == "A1");
					Assert.Equal("x", strings[int.Parse(a1.CellValue.Text)]);
					Assert.Equal("-2", cells.Single(c => c.CellReference == "A2").CellValue.Text);
					Assert.Equal("A4*2", cells.Single(c => c.CellReference == "B4").CellFormula.Text);

					CellFormat headFormat = workbook.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt((int)a1.StyleIndex.Value);
					Font headFont = workbook.WorkbookStylesPart.Stylesheet.Fonts.Elements<Font>().ElementAt((int)headFormat.FontId.Value);
					Assert.NotNull(headFont.Bold);
					Fill headFill = workbook.WorkbookStylesPart.Stylesheet.Fills.Elements<Fill>().ElementAt((int)headFormat.FillId.Value);
					Assert.Equal("FFEFEEEE", headFill.PatternFill.ForegroundColor.Rgb.Value);
					Assert.Null(cells.Single(c => c.CellReference == "A2").StyleIndex);

					DefinedName name = workbook.Workbook.DefinedNames.Elements<DefinedName>().Single();
					Assert.Equal("'Curve'!A2:B4", name.Text);

					ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.Single();
					C.ScatterChartSeries series = chartPart.ChartSpace.Descendants<C.ScatterChartSeries>().Single();
					Assert.Equal("'Curve'!$A$2:$A$4", series.GetFirstChild<C.XValues>().Descendants<C.Formula>().Single().Text);
					Assert.Equal("'Curve'!$B$2:$B$4", series.GetFirstChild<C.YValues>().Descendants<C.Formula>().Single().Text);
					Assert.All(chartPart.ChartSpace.Descendants<C.ValueAxis>(), axis =>
					{
						Assert.Equal(10d, axis.Scaling.GetFirstChild<C.MaxAxisValue>().Val.Value);
						Assert.Equal(-10d, axis.Scaling.GetFirstChild<C.MinAxisValue>().Val.Value);
					});
					Assert.Equal(2, chartPart.ChartSpace.Descendants<C.ValueAxis>().Count());
					Assert.NotNull(worksheetPart.Worksheet.GetFirstChild<Drawing>());
				}
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
