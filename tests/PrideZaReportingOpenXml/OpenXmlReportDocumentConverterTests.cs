using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PrideZa.Reporting.Abstractions;
using PrideZa.Reporting.OpenXml;
using Xunit;

namespace Tests.PrideZaReportingOpenXml
{
	public class OpenXmlReportDocumentConverterTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "docx" + Guid.NewGuid().ToString("N"));

		public OpenXmlReportDocumentConverterTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static string TextOf(DocumentFormat.OpenXml.OpenXmlElement element) => string.Concat(element.Descendants<Text>().Select(t => t.Text));

		// An HTML report (heading, paragraph with bold and italic, a table with a head row) becomes
		// a .docx: the heading in the report's heading style, the runs' formatting kept, the table's
		// rows and cells with the head row filled and the hidden markers gone.
		[Fact]
		public void HtmlReportBecomesWordDocument()
		{
			string html = "<html><body><h1>Check of member B1</h1><p>The member is <b>satisfactory</b> for <i>all</i> combinations.</p>"
				+ "<table><thead><tr><th>Check</th><th>Utilization</th></tr></thead>"
				+ "<tbody><tr><td>Bending</td><td>0.82</td></tr><tr><td>Shear</td><td>Not OK!</td></tr></tbody></table></body></html>";
			string output = Path.Combine(dir, "Report.docx");

			byte[] bytes = new OpenXmlReportDocumentConverter().ConvertHtmlToWord(new ReportConversionRequest
			{
				SourceHtml = html,
				OriginalFileAddress = Path.Combine(dir, "Report.html"),
				OutputPath = output
			});

			Assert.Equal(File.ReadAllBytes(output), bytes);
			using (WordprocessingDocument document = WordprocessingDocument.Open(output, false))
			{
				var errors = new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(document).Select(e => e.Path?.XPath + " " + e.Description).ToArray();
				Assert.True(errors.Length == 0, string.Join("\n", errors));
				Body body = document.MainDocumentPart.Document.Body;
				Paragraph[] paragraphs = body.Elements<Paragraph>().Where(p => TextOf(p).Length > 0).ToArray();
				Assert.Equal("Check of member B1", TextOf(paragraphs[0]));
				Assert.Equal("H1H2Style", paragraphs[0].ParagraphProperties.ParagraphStyleId.Val.Value);
				// The spaces at the edges of the inline elements are kept as no-break spaces.
				Assert.Equal("The member is\u00A0satisfactory\u00A0for\u00A0all\u00A0combinations.", TextOf(paragraphs[1]));
				Assert.Equal("textStyle", paragraphs[1].ParagraphProperties.ParagraphStyleId.Val.Value);
				Assert.Equal("satisfactory", TextOf(paragraphs[1].Elements<Run>().Single(r => r.RunProperties?.Bold != null)));
				Assert.Equal("all", TextOf(paragraphs[1].Elements<Run>().Single(r => r.RunProperties?.Italic != null)));

				Table table = body.Elements<Table>().Single();
				var rows = table.Elements<TableRow>().Select(r => r.Elements<TableCell>().Select(TextOf).ToArray()).ToArray();
				Assert.Equal(new[] { new[] { "Check", "Utilization" }, new[] { "Bending", "0.82" }, new[] { "Shear", "Not OK!" } }, rows);
				TableCell head = table.Elements<TableRow>().First().Elements<TableCell>().First();
				Assert.Equal("EFEEEE", head.TableCellProperties.Shading.Fill.Value);
				Assert.Equal("tableHeaderTextStyle", head.Elements<Paragraph>().First().ParagraphProperties.ParagraphStyleId.Val.Value);
				Run notOk = table.Descendants<Run>().Single(r => TextOf(r) == "Not OK!");
				Assert.Equal("FF0000", notOk.RunProperties.Color.Val.Value);
				Assert.Equal(2, table.GetFirstChild<TableGrid>().Elements<GridColumn>().Count());
				Assert.NotNull(document.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().SingleOrDefault(s => s.StyleId == "H1H2Style"));
			}
		}

		// The page header comes from the sibling "<name>Header" file: the table in the head of its
		// main table becomes the Word page header, and the body's top margin is set.
		[Fact]
		public void HeaderFileBecomesPageHeader()
		{
			File.WriteAllText(Path.Combine(dir, "ReportHeader.html"),
				"<html><body><table class='mainTable'><thead><tr><th><table><tbody><tr><td>Project name</td><td>Bridge</td></tr></tbody></table></th></tr></thead></table></body></html>");
			string output = Path.Combine(dir, "Report.docx");

			new OpenXmlReportDocumentConverter().ConvertHtmlToWord(new ReportConversionRequest
			{
				SourceHtml = "<p>Body text</p>",
				OriginalFileAddress = Path.Combine(dir, "Report.html"),
				OutputPath = output
			});

			using (WordprocessingDocument document = WordprocessingDocument.Open(output, false))
			{
				MainDocumentPart main = document.MainDocumentPart;
				Header header = main.HeaderParts.Single().Header;
				Assert.Equal(new[] { "Project name", "Bridge" }, header.Descendants<TableCell>().Select(TextOf));
				Assert.All(header.Descendants<Paragraph>().Where(p => TextOf(p).Length > 0), p => Assert.Equal("headerTextStyle", p.ParagraphProperties.ParagraphStyleId.Val.Value));
				SectionProperties section = main.Document.Body.Elements<SectionProperties>().Single();
				Assert.Equal(main.GetIdOfPart(main.HeaderParts.Single()), section.Elements<HeaderReference>().Single().Id.Value);
				Assert.Equal(100, section.GetFirstChild<PageMargin>().Top.Value);
			}
		}
	}
}
