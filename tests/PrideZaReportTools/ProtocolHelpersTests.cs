using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using GALVENO.UI.Common.HtmlProtocol;
using PrideZa.ReportTools;
using Xunit;

namespace Tests.PrideZaReportTools
{
	public class ProtocolHelpersTests
	{
		public class Row
		{
			public string Name { get; set; }

			public double Force { get; set; }
		}

		// A protocol page: a collapsible chapter holding a table of rows, whose double column is
		// right-aligned and marks the rows of its smallest and largest value.
		[Fact]
		public void ProtocolWithChapterAndTable()
		{
			var table = new SimpleTable
			{
				DataSource = new object[] { new Row { Name = "M1", Force = 12.5 }, new Row { Name = "M2", Force = -3 }, new Row { Name = "M3", Force = 40 } },
				ColumnsDefinition = new[]
				{
					new TableColumnDefinition { PropertyName = "Name", Header = "Member" },
					new TableColumnDefinition { PropertyName = "Force", Header = "N", FindMinMax = MinMaxType.MinMax }
				}
			};

			var sb = new StringBuilder();
			sb.Append(ProtocolHelpers.WriteBeginHtml());
			sb.Append(ProtocolHelpers.WriteHead("Report", CultureInfo.InvariantCulture));
			sb.Append(ProtocolHelpers.WriteBeginBody());
			sb.Append(ProtocolHelpers.WriteBeginChapter());
			sb.Append(ProtocolHelpers.WriteChapterHeader1("Internal forces", "ch1", true, false, CultureInfo.InvariantCulture));
			sb.Append(ProtocolHelpers.WriteBeginChapterContent("ch1", true));
			sb.Append(ProtocolHelpers.WriteSimpleTable(table, CultureInfo.InvariantCulture));
			sb.Append(ProtocolHelpers.WriteEndChapterContent());
			sb.Append(ProtocolHelpers.WriteEndChapter());
			sb.Append(ProtocolHelpers.WriteEndBody());
			sb.Append(ProtocolHelpers.WriteEndHtml());

			XNamespace h = "http://www.w3.org/1999/xhtml";
			XDocument html = XDocument.Parse(sb.ToString());
			XElement chapter = html.Descendants(h + "div").Single(d => (string)d.Attribute("class") == "chapter");
			Assert.Equal("Internal forces", chapter.Descendants(h + "h1").Single().Value);
			Assert.Equal("Collapse or expand the chapter", (string)chapter.Descendants(h + "img").Single().Attribute("alt"));
			XElement content = chapter.Descendants(h + "div").Single(d => (string)d.Attribute("id") == "ch11");
			Assert.Equal(new[] { "Member", "N" }, content.Descendants(h + "th").Select(t => t.Value));
			var rows = content.Descendants(h + "tbody").Single().Elements(h + "tr").Select(r => r.Elements(h + "td").ToList()).ToList();
			Assert.Equal(new[] { "M1", "M2", "M3" }, rows.Select(r => r[0].Value));
			Assert.Equal("right min", (string)rows[1][1].Attribute("class"));
			Assert.Equal("right max", (string)rows[2][1].Attribute("class"));
			Assert.Equal("right", (string)rows[0][1].Attribute("class"));
			Assert.Equal("40", rows[2][1].Value);
		}

		// A table whose headers are not all given has no head, and then no min/max marking.
		[Fact]
		public void TableWithoutHeadersHasNoHeadAndNoMarks()
		{
			var table = new SimpleTable
			{
				DataSource = new object[] { new Row { Name = "M1", Force = 1 }, new Row { Name = "M2", Force = 2 } },
				ColumnsDefinition = new[]
				{
					new TableColumnDefinition { PropertyName = "Name", Header = "Member" },
					new TableColumnDefinition { PropertyName = "Force", FindMinMax = MinMaxType.Max, RowSpanCount = 1 }
				}
			};

			string html = ProtocolHelpers.WriteSimpleTable(table, CultureInfo.InvariantCulture);
			Assert.DoesNotContain("<thead>", html);
			Assert.DoesNotContain("max", html);
			Assert.Contains("<td class=\"right\">2</td>", html);
		}

		public class RowWithGap
		{
			public string Name { get; set; }

			public double? Force { get; set; }
		}

		// A row without a value in a min/max column still counts as a row, so the marks stay on the
		// rows of the smallest and largest values.
		[Fact]
		public void MinMaxMarksAfterARowWithoutValue()
		{
			var table = new SimpleTable
			{
				DataSource = new object[] { new RowWithGap { Name = "M1" }, new RowWithGap { Name = "M2", Force = -3 }, new RowWithGap { Name = "M3", Force = 40 } },
				ColumnsDefinition = new[]
				{
					new TableColumnDefinition { PropertyName = "Name", Header = "Member" },
					new TableColumnDefinition { PropertyName = "Force", Header = "N", FindMinMax = MinMaxType.MinMax }
				}
			};

			XElement html = XElement.Parse(ProtocolHelpers.WriteSimpleTable(table, CultureInfo.InvariantCulture));
			var rows = html.Descendants().Single(e => e.Name.LocalName == "tbody").Elements().Select(r => r.Elements().ToList()).ToList();
			Assert.Equal(new[] { "M1", "M2", "M3" }, rows.Select(r => r[0].Value));
			Assert.DoesNotContain("min", (string)rows[0][1].Attribute("class") ?? "");
			Assert.DoesNotContain("max", (string)rows[0][1].Attribute("class") ?? "");
			Assert.Contains("min", (string)rows[1][1].Attribute("class"));
			Assert.Contains("max", (string)rows[2][1].Attribute("class"));
		}
	}
}
