/*
 * Restyles a generated Word main document in place: it makes sure the report styles exist, then
 * rewrites paragraph styles, turns numbered headings into literal text, lays out tables and
 * adjusts spaces and hyphens. Apply is the entry point and fixes the order of the passes. Tables
 * carry instructions as marker text wrapped in U+2060 characters in the first cell of a row: no
 * grid, header row, and declared column widths. The table passes read these markers, so
 * StripMarkers runs after all of them. StyleTable calls itself for nested tables, passing the
 * width their column leaves after cell padding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PrideZa.Reporting.OpenXml
{
	/// <summary>
	/// Applies the report styling directly onto the generated main document.
	/// </summary>
	internal sealed class WordDomStyler
	{
		// Estimated character width in twentieths of a point.
		private const int CharWidthTwips = 120;
		/// <summary>
		/// Lower bound for a content-sized column and the room added to its estimated text width,
		/// both in twips; used only by ContentGrid.
		/// </summary>
		private const int MinColumnTwips = 700;
		private const int CellPaddingTwips = 200;

		/// <summary>
		/// The style definitions are created and saved before the body is checked, so a document
		/// without a body still gets the report styles. Heading numbers are baked while paragraphs
		/// still carry the HeadingN style ids that ApplyParagraphStyle later replaces, and
		/// KeepHeadingsWithFollowingTable then looks for the replaced ids, so these three calls
		/// must keep this order.
		/// </summary>
		public void Apply(MainDocumentPart mainPart, ReportStyleOptions options, bool isMemberReport = false)
		{
			StyleDefinitionsPart definitionsPart = mainPart.StyleDefinitionsPart ?? mainPart.AddNewPart<StyleDefinitionsPart>();
			if (definitionsPart.Styles == null)
			{
				definitionsPart.Styles = new Styles();
			}
			WordStyleFactory.EnsureStyles(definitionsPart.Styles, options);
			definitionsPart.Styles.Save();

			Body body = mainPart.Document?.Body;
			if (body == null)
			{
				return;
			}

			int pageWidth = PageContentWidthTwips(body);
			BakeHeadingListNumbers(body);
			ConvertCaptions(body);

			// ToList snapshots the paragraphs before they change. Paragraphs inside cells are
			// skipped here; StyleTable and StyleMemberMainTable give them cell styles.
			foreach (Paragraph paragraph in body.Descendants<Paragraph>().ToList())
			{
				if (!paragraph.Ancestors<TableCell>().Any())
				{
					ApplyParagraphStyle(paragraph);
				}
			}

			KeepHeadingsWithFollowingTable(body);

			// On member reports the first table is the layout table; it is styled separately.
			Table mainTable = isMemberReport
				? body.Elements<Table>().FirstOrDefault()
				: null;
			if (mainTable != null)
			{
				StyleMemberMainTable(mainTable, options, pageWidth);
			}

			// Only direct children of the body are styled here; nested tables are reached by
			// recursion from their parent table.
			foreach (Table table in body.Elements<Table>().ToList())
			{
				if (!ReferenceEquals(table, mainTable))
				{
					StyleTable(table, options, pageWidth);
				}
			}

			WordImageClamp.ClampBodyImages(body);
			NormalizeProtectedSpaces(body);
			ProtectWeldMarkerSpaces(body);
			ProtectNegativeNumbers(body);
			// Markers are read by the table passes above, so they are stripped only now.
			// EnsureTrailingParagraphs follows because DropEmptyParagraphs can leave a cell ending
			// in a table, e.g. a cell holding text, a table and an empty paragraph.
			StripMarkers(body);
			EnsureTrailingParagraphs(body);
		}

		// Spaces next to the weld markers become no break spaces so the gap is kept.
		private static void ProtectWeldMarkerSpaces(Body body)
		{
			string noBreak = '\u00A0'.ToString();
			foreach (Text text in body.Descendants<Text>())
			{
				string value = text.Text;
				if (value.IndexOf('◢') < 0 && value.IndexOf('◣') < 0)
				{
					continue;
				}
				// Any whitespace right after ◢ or right before ◣ becomes a single no-break space,
				// so "◢   x  ◣" becomes ◢, no-break space, x, no-break space, ◣.
				string protectd = Regex.Replace(value, @"◢\s+", "◢" + noBreak);
				protectd = Regex.Replace(protectd, @"\s+◣", noBreak + "◣");
				if (protectd != value)
				{
					text.Text = protectd;
					// Preserve is set only on texts that changed; other texts keep their spacing
					// attribute.
					text.Space = SpaceProcessingModeValues.Preserve;
				}
			}
		}

		// A minus sign before a digit becomes a no break hyphen so the number is not split.
		private static void ProtectNegativeNumbers(Body body)
		{
			// ToList is needed because each matching Text is removed from the tree during the
			// loop.
			foreach (Text text in body.Descendants<Text>().ToList())
			{
				string value = text.Text;
				if (!Regex.IsMatch(value, @"-\d"))
				{
					continue;
				}
				// Only Text elements sitting directly in a Run are split; others are left as they
				// are.
				if (!(text.Parent is Run run))
				{
					continue;
				}

				var replacement = new List<OpenXmlElement>();
				int cursor = 0;
				// For "from -5 to -10" the pieces are Text "from ", NoBreakHyphen, Text "5 to ",
				// NoBreakHyphen, Text "10". A hyphen not followed by a digit stays in the text.
				for (int index = 0; index < value.Length; index++)
				{
					if (value[index] == '-' && index + 1 < value.Length && char.IsDigit(value[index + 1]))
					{
						if (index > cursor)
						{
							replacement.Add(new Text(value.Substring(cursor, index - cursor)) { Space = SpaceProcessingModeValues.Preserve });
						}
						replacement.Add(new NoBreakHyphen());
						cursor = index + 1;
					}
				}
				if (cursor < value.Length)
				{
					replacement.Add(new Text(value.Substring(cursor)) { Space = SpaceProcessingModeValues.Preserve });
				}

				// The pieces are inserted where the original Text stood, so anything after it
				// in the same run stays after them.
				foreach (OpenXmlElement element in replacement)
				{
					run.InsertBefore(element, text);
				}
				text.Remove();
			}
		}

		// Word requires a paragraph after a table that ends a table cell or the body.
		private static void EnsureTrailingParagraphs(Body body)
		{
			foreach (TableCell cell in body.Descendants<TableCell>())
			{
				if (cell.LastChild is Table)
				{
					cell.AppendChild(new Paragraph());
				}
			}

			// When the body has section properties, the paragraph goes in front of the last one if
			// a table directly precedes it; otherwise the body's last child is checked.
			SectionProperties section = body.Elements<SectionProperties>().LastOrDefault();
			if (section != null)
			{
				if (section.PreviousSibling() is Table)
				{
					body.InsertBefore(new Paragraph(), section);
				}
			}
			else if (body.LastChild is Table)
			{
				body.AppendChild(new Paragraph());
			}
		}

		// Spaces and tabs around a no break space are dropped, also at the ends of the
		// neighbouring texts, and texts holding one preserve their spacing.
		private static void NormalizeProtectedSpaces(Body body)
		{
			foreach (Paragraph paragraph in body.Descendants<Paragraph>())
			{
				List<Text> texts = paragraph.Descendants<Text>().ToList();
				for (int index = 0; index < texts.Count; index++)
				{
					// Spaces and tabs on either side of a no-break space collapse into it, so "a
					// <nbsp>  b" becomes "a<nbsp>b".
					string value = Regex.Replace(texts[index].Text, "[ \\t]*\u00A0[ \\t]*", '\u00A0'.ToString());
					// A leading no-break space trims trailing spaces of the previous text in the
					// paragraph; a trailing one trims the next text's leading spaces, which that
					// text then shows when it is read on the next iteration.
					if (value.Length > 0 && value[0] == '\u00A0' && index > 0)
					{
						texts[index - 1].Text = texts[index - 1].Text.TrimEnd(' ', '\t');
					}
					if (value.Length > 0 && value[value.Length - 1] == '\u00A0' && index + 1 < texts.Count)
					{
						texts[index + 1].Text = texts[index + 1].Text.TrimStart(' ', '\t');
					}
					if (value != texts[index].Text)
					{
						texts[index].Text = value;
					}
				}
				// Every text still holding a no-break space gets Preserve, whether it was changed
				// here or not.
				foreach (Text text in texts)
				{
					if (text.Text.Contains('\u00A0'))
					{
						text.Space = SpaceProcessingModeValues.Preserve;
					}
				}
			}
		}

		// Width of the page after the section margins, in twentieths of a point.
		private static int PageContentWidthTwips(Body body)
		{
			// Only the first section properties element directly in the body is read. Example:
			// page width 11906 with left and right margins of 1440 gives 9026. Without a page size
			// or margin element the fixed fallback below is used; a missing left or right value
			// counts as zero.
			SectionProperties section = body.Elements<SectionProperties>().FirstOrDefault();
			PageSize size = section?.GetFirstChild<PageSize>();
			PageMargin margin = section?.GetFirstChild<PageMargin>();
			uint? width = size?.Width?.Value;
			if (width != null && margin != null)
			{
				return (int)width.Value - (int)(margin.Left?.Value ?? 0) - (int)(margin.Right?.Value ?? 0);
			}
			// Fall back to a default content width.
			return 10506;
		}

		// Numbered headings get their list number written as text and lose their
		// numbering properties.
		private static void BakeHeadingListNumbers(Body body)
		{
			// One counter array of nine levels per numbering id, so separate lists count
			// independently.
			var counters = new Dictionary<int, int[]>();
			foreach (Paragraph paragraph in body.Descendants<Paragraph>())
			{
				ParagraphProperties properties = paragraph.ParagraphProperties;
				NumberingProperties numbering = properties?.NumberingProperties;
				string wordStyle = properties?.ParagraphStyleId?.Val?.Value;
				bool isHeading = wordStyle == "Heading1" || wordStyle == "Heading2"
					|| wordStyle == "Heading3" || wordStyle == "Heading4";
				if (numbering == null || !isHeading)
				{
					continue;
				}

				int numberingId = numbering.NumberingId?.Val?.Value ?? 0;
				// Levels above 8 are clamped to 8 to stay inside the array.
				int level = Math.Min(numbering.NumberingLevelReference?.Val?.Value ?? 0, 8);
				if (!counters.TryGetValue(numberingId, out int[] state))
				{
					counters[numberingId] = state = new int[9];
				}

				// Counting a level resets all deeper levels. Example: two level 0 headings, then a
				// level 1 heading, give state 2,1 and prefix "2.1"; a level 1 heading with no
				// earlier level 0 heading gets "1.1" because unused levels show as 1.
				state[level]++;
				for (int i = level + 1; i < state.Length; i++)
				{
					state[i] = 0;
				}

				string prefix = string.Join(".", Enumerable.Range(0, level + 1).Select(i => Math.Max(state[i], 1)));
				// With its numbering properties removed Word no longer numbers the heading; the
				// number becomes the first run, right after the paragraph properties.
				numbering.Remove();
				paragraph.InsertAfter(new Run(new Text(prefix + " ") { Space = SpaceProcessingModeValues.Preserve }), properties);
			}
		}

		// A heading directly followed by a table is kept on the same page as the table.
		private static void KeepHeadingsWithFollowingTable(Body body)
		{
			// Only paragraphs directly in the body are checked. ApplyParagraphStyle has already
			// mapped the heading styles to these ids, and a matched style id means the properties
			// exist.
			foreach (Paragraph paragraph in body.Elements<Paragraph>())
			{
				string wordStyle = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
				if ((wordStyle == "H1H2Style" || wordStyle == "H3Style")
					&& paragraph.NextSibling() is Table)
				{
					ParagraphProperties properties = paragraph.ParagraphProperties;
					properties.KeepNext ??= new KeepNext();
				}
			}
		}

		// A caption paragraph that follows a picture table and starts with a break is
		// written as a paragraph under the picture, and its runs are removed.
		private static void ConvertCaptions(Body body)
		{
			// Only tables directly in the body are checked, and only when the next sibling is a
			// paragraph whose first run holds a break.
			foreach (Table table in body.Elements<Table>().ToList())
			{
				if (!(table.NextSibling() is Paragraph caption))
				{
					continue;
				}
				List<Run> runs = caption.Elements<Run>().ToList();
				if (runs.Count == 0 || !runs[0].Elements<Break>().Any())
				{
					continue;
				}

				// All caption text is joined into one plain run; its run formatting and breaks are
				// not carried over.
				string text = string.Concat(caption.Descendants<Text>().Select(t => t.Text));
				if (string.IsNullOrWhiteSpace(text))
				{
					continue;
				}

				// The caption goes right after the first paragraph in the table, at any nesting
				// depth, that contains a drawing.
				Paragraph pictureParagraph = table.Descendants<Paragraph>().FirstOrDefault(p => p.Descendants<Drawing>().Any());
				if (pictureParagraph == null)
				{
					continue;
				}

				var captionParagraph = new Paragraph(new Run(new Text(text)));
				SetParagraphStyle(captionParagraph, "textStyle");
				pictureParagraph.InsertAfterSelf(captionParagraph);
				// Only the runs are removed, so the original paragraph stays after the table,
				// empty, with its properties.
				caption.RemoveAllChildren<Run>();
			}
		}

		// The member report's leading table loses its style, width, borders and header
		// row; its nested tables are styled as ordinary tables.
		private void StyleMemberMainTable(Table table, ReportStyleOptions options, int availableTwips)
		{
			TableProperties tblPr = table.GetFirstChild<TableProperties>() ?? table.PrependChild(new TableProperties());
			tblPr.TableStyle?.Remove();
			tblPr.TableWidth = null;
			tblPr.TableBorders = NoBorders();

			// The first row carrying the header marker is removed, wherever it stands in the
			// table.
			TableRow first = table.Elements<TableRow>().FirstOrDefault(IsHeaderRow);
			first?.Remove();
			// Direct cell paragraphs get the body paragraph styles because Apply's main loop skips
			// paragraphs inside cells. Nested tables get the page content width less the padding
			// on both sides.
			foreach (TableRow row in table.Elements<TableRow>())
			{
				foreach (TableCell cell in row.Elements<TableCell>())
				{
					foreach (Paragraph paragraph in cell.Elements<Paragraph>())
					{
						ApplyParagraphStyle(paragraph);
					}
					foreach (Table nested in cell.Elements<Table>().ToList())
					{
						StyleTable(nested, options, availableTwips - 2 * options.TablePaddingTwips);
					}
				}
			}
		}

		/// <summary>
		/// Heading1 and Heading2 map to H1H2Style, Heading3 and Heading4 to H3Style, and anything
		/// else, including paragraphs with no style, to textStyle.
		/// </summary>
		private static void ApplyParagraphStyle(Paragraph paragraph)
		{
			string wordStyle = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
			string target;
			switch (wordStyle)
			{
				case "Heading1":
				case "Heading2":
					target = "H1H2Style";
					break;
				case "Heading3":
				case "Heading4":
					target = "H3Style";
					break;
				default:
					target = "textStyle";
					break;
			}

			SetParagraphStyle(paragraph, target);

			// Bold is removed only from runs directly in the paragraph; runs nested deeper, such
			// as inside hyperlinks, keep it.
			if (target == "H1H2Style")
			{
				foreach (Run run in paragraph.Elements<Run>())
				{
					run.RunProperties?.Bold?.Remove();
				}
			}
		}

		private static void SetParagraphStyle(Paragraph paragraph, string styleId)
		{
			// Creates the paragraph properties when absent and overwrites any existing style id.
			ParagraphProperties pPr = paragraph.ParagraphProperties ?? paragraph.PrependChild(new ParagraphProperties());
			pPr.ParagraphStyleId ??= new ParagraphStyleId();
			pPr.ParagraphStyleId.Val = styleId;
		}

		private void StyleTable(Table table, ReportStyleOptions o, int availableTwips)
		{
			// IsNoGrid reads the marker before anything changes; the marker text stays until
			// StripMarkers.
			bool noGrid = IsNoGrid(table);
			TableProperties tblPr = table.GetFirstChild<TableProperties>() ?? table.PrependChild(new TableProperties());
			tblPr.TableStyle?.Remove();

			int[] declared = ReadDeclaredWidths(table);
			int columnCount = CountColumns(table);
			// All is true for an empty array, so a table without a width marker is content-driven,
			// as is one whose marker holds only zeros or empty entries.
			bool contentDriven = declared.All(w => w <= 0);
			int[] grid = contentDriven
				? ContentGrid(table, columnCount, availableTwips)
				: ComputeGrid(declared, columnCount, availableTwips);

			// Auto layout with a complete grid.
			tblPr.TableLayout = null;
			// Content-driven tables get auto width; tables with declared widths have their width
			// element removed.
			tblPr.TableWidth = contentDriven
				? new TableWidth { Type = TableWidthUnitValues.Auto }
				: null;
			WriteGrid(table, tblPr, grid);

			if (noGrid)
			{
				tblPr.TableBorders = NoBorders();
			}

			tblPr.TableCellMarginDefault ??= new TableCellMarginDefault();
			tblPr.TableCellMarginDefault.TableCellLeftMargin = new TableCellLeftMargin
			{
				Width = (short)o.TablePaddingTwips,
				Type = TableWidthValues.Dxa
			};
			tblPr.TableCellMarginDefault.TableCellRightMargin = new TableCellRightMargin
			{
				Width = (short)o.TablePaddingTwips,
				Type = TableWidthValues.Dxa
			};

			var rows = table.Elements<TableRow>().ToList();
			for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
			{
				TableRow row = rows[rowIndex];
				bool header = IsHeaderRow(row);

				if (!noGrid)
				{
					// CantSplit is added once per row so a row is not broken across pages; no-grid
					// tables skip it.
					TableRowProperties trPr = row.GetFirstChild<TableRowProperties>() ?? row.PrependChild(new TableRowProperties());
					if (!trPr.Elements<CantSplit>().Any())
					{
						trPr.PrependChild(new CantSplit());
					}
				}

				// A header row is kept with the row that follows it.
				bool keepWithNext = !noGrid && header && rowIndex < rows.Count - 1;

				int column = 0;
				foreach (TableCell cell in row.Elements<TableCell>())
				{
					// column tracks the grid position and advances by each cell's span. A
					// single-span cell in a column with a positive declared width gets that
					// declared width, not the computed grid width; every other cell loses its
					// width. Example: tw:2000,,1000 sets 2000 and 1000 on columns 0 and 2, and
					// column 1 cells get none.
					int span = cell.TableCellProperties?.GridSpan?.Val?.Value ?? 1;
					if (span == 1 && column < declared.Length && declared[column] > 0)
					{
						TableCellProperties cellPr = cell.TableCellProperties ?? cell.PrependChild(new TableCellProperties());
						cellPr.TableCellWidth = new TableCellWidth
						{
							Width = declared[column].ToString(),
							Type = TableWidthUnitValues.Dxa
						};
					}
					else if (cell.TableCellProperties != null)
					{
						cell.TableCellProperties.TableCellWidth = null;
					}

					if (!noGrid)
					{
						ApplyCellBorders(cell, o.TableBorderColorHex);
					}

					if (header && !noGrid)
					{
						ApplyCellFill(cell, o.TableHeaderBackgroundHex);
						SetCellParagraphStyle(cell, "tableHeaderTextStyle");
						SetCellVerticalCenter(cell);
					}
					else
					{
						SetCellParagraphStyle(cell, "tableTextStyle");
					}

					// RecolorNotOk searches all descendant runs, so nested table text is
					// recoloured here as well as when the nested table is styled.
					RecolorNotOk(cell, o.TableNotOkColorHex);

					// Cells that contain a table are left out of keep-with-next.
					if (keepWithNext && !cell.Elements<Table>().Any())
					{
						SetCellKeepNext(cell);
					}

					foreach (Table nested in cell.Elements<Table>().ToList())
					{
						// A nested table gets the width of the grid columns its cell spans, less
						// the left and right padding.
						StyleTable(nested, o, SpannedWidth(grid, column, span) - 2 * o.TablePaddingTwips);
					}

					column += span;
				}
			}
		}

		/// <summary>
		/// The column count is the largest sum of grid spans over all rows, so a row with fewer
		/// cells does not shrink the grid.
		/// </summary>
		private static int CountColumns(Table table)
		{
			int columns = 0;
			foreach (TableRow row in table.Elements<TableRow>())
			{
				columns = Math.Max(columns, row.Elements<TableCell>().Sum(c => c.TableCellProperties?.GridSpan?.Val?.Value ?? 1));
			}
			return columns;
		}

		// Sizes every column to the longest line of its single-span cells and scales the
		// columns down when they exceed the available width.
		private static int[] ContentGrid(Table table, int columnCount, int availableTwips)
		{
			if (columnCount <= 0)
			{
				return new int[0];
			}

			int[] longest = new int[columnCount];
			foreach (TableRow row in table.Elements<TableRow>())
			{
				int column = 0;
				foreach (TableCell cell in row.Elements<TableCell>())
				{
					int span = cell.TableCellProperties?.GridSpan?.Val?.Value ?? 1;
					// Spanned cells size no column, and cells past the column count are ignored.
					if (span == 1 && column < columnCount)
					{
						longest[column] = Math.Max(longest[column], LongestLineLength(cell));
					}
					column += span;
				}
			}

			// Example: lines of 10 and 3 characters give 10*120+200 = 1400 and max(700, 560) =
			// 700; with 1050 available, the total 2100 is scaled by 0.5 to 700 and 350. Scaling
			// can go below MinColumnTwips; only a floor of 1 holds.
			int[] grid = new int[columnCount];
			int total = 0;
			for (int i = 0; i < columnCount; i++)
			{
				grid[i] = Math.Max(MinColumnTwips, longest[i] * CharWidthTwips + CellPaddingTwips);
				total += grid[i];
			}
			if (total <= availableTwips)
			{
				return grid;
			}
			double scale = (double)availableTwips / total;
			var scaled = new int[columnCount];
			for (int i = 0; i < columnCount; i++)
			{
				scaled[i] = Math.Max(1, (int)(grid[i] * scale));
			}
			return scaled;
		}

		/// <summary>
		/// Characters of all Text elements in a paragraph are counted, each Break starting a new
		/// line; the longest line over the cell's direct paragraphs wins. Marker text is still
		/// present at this stage and is counted.
		/// </summary>
		private static int LongestLineLength(TableCell cell)
		{
			int longest = 0;
			foreach (Paragraph paragraph in cell.Elements<Paragraph>())
			{
				int run = 0;
				foreach (OpenXmlElement element in paragraph.Descendants())
				{
					if (element is Text text)
					{
						run += text.Text.Length;
					}
					else if (element is Break)
					{
						longest = Math.Max(longest, run);
						run = 0;
					}
				}
				longest = Math.Max(longest, run);
			}
			return longest;
		}

		private static int[] ComputeGrid(int[] declared, int columnCount, int availableTwips)
		{
			if (columnCount <= 0)
			{
				return new int[0];
			}

			var grid = new int[columnCount];
			int declaredTotal = 0;
			int undeclared = 0;
			for (int i = 0; i < columnCount; i++)
			{
				grid[i] = i < declared.Length ? declared[i] : 0;
				declaredTotal += grid[i];
				if (grid[i] == 0)
				{
					undeclared++;
				}
			}

			// With no undeclared column, or declared widths already filling the space, declared
			// values are dropped and the width is split evenly, the first columns taking the
			// remainder: 1000 over 3 columns gives 334, 333, 333.
			if (undeclared == 0 || declaredTotal >= availableTwips)
			{
				int each = availableTwips / columnCount;
				for (int i = 0; i < columnCount; i++)
				{
					grid[i] = each + (i < availableTwips % columnCount ? 1 : 0);
				}
				return grid;
			}

			// Otherwise declared columns keep their widths and the rest is shared among the zero
			// columns in order: declared 2000,0,0 with 5001 available leaves 3001, giving 1501 and
			// 1500.
			int left = availableTwips - declaredTotal;
			int share = left / undeclared;
			int remainder = left % undeclared;
			for (int i = 0; i < columnCount; i++)
			{
				if (grid[i] == 0)
				{
					grid[i] = share + (remainder-- > 0 ? 1 : 0);
				}
			}
			return grid;
		}

		/// <summary>
		/// Any existing grid is replaced; the new one is placed right after the table properties.
		/// </summary>
		private static void WriteGrid(Table table, TableProperties tblPr, int[] grid)
		{
			table.RemoveAllChildren<TableGrid>();
			var tblGrid = new TableGrid();
			foreach (int width in grid)
			{
				tblGrid.Append(new GridColumn { Width = width.ToString() });
			}
			table.InsertAfter(tblGrid, tblPr);
		}

		/// <summary>
		/// Sums the grid columns the cell covers; if that is zero, for example when the column lies
		/// past the grid's end, the whole table width is used.
		/// </summary>
		private static int SpannedWidth(int[] grid, int column, int span)
		{
			int width = 0;
			for (int i = column; i < column + span && i < grid.Length; i++)
			{
				width += grid[i];
			}
			return width > 0 ? width : grid.Sum();
		}

		// Column widths declared in a hidden marker in the first cell of the table.
		private static int[] ReadDeclaredWidths(Table table)
		{
			// The marker is searched in the joined text of the first row's first cell, so it may
			// span several Text elements. Entries split on commas and empty ones read as 0:
			// "tw:1200,,800" gives 1200, 0, 800.
			TableRow headerRow = table.Elements<TableRow>().FirstOrDefault();
			TableCell firstCell = headerRow?.Elements<TableCell>().FirstOrDefault();
			if (firstCell == null)
			{
				return new int[0];
			}
			string text = string.Concat(firstCell.Elements<Paragraph>().SelectMany(p => p.Descendants<Text>()).Select(t => t.Text));
			Match match = Regex.Match(text, Regex.Escape("\u2060tw:") + "([0-9,]*)" + Regex.Escape("\u2060"));
			if (!match.Success)
			{
				return new int[0];
			}
			return match.Groups[1].Value.Split(',')
				.Select(v => int.TryParse(v, out int w) ? w : 0)
				.ToArray();
		}

		/// <summary>
		/// All six table borders are set to none, replacing the whole border set.
		/// </summary>
		private static TableBorders NoBorders()
		{
			return new TableBorders(
				new TopBorder { Val = BorderValues.None },
				new LeftBorder { Val = BorderValues.None },
				new BottomBorder { Val = BorderValues.None },
				new RightBorder { Val = BorderValues.None },
				new InsideHorizontalBorder { Val = BorderValues.None },
				new InsideVerticalBorder { Val = BorderValues.None });
		}

		private static bool IsNoGrid(Table table)
		{
			TableRow first = table.Elements<TableRow>().FirstOrDefault();
			TableCell cell = first?.Elements<TableCell>().FirstOrDefault();
			return ContainsMarker(cell, "\u2060ng\u2060");
		}

		private static bool IsHeaderRow(TableRow row)
		{
			return ContainsMarker(row.Elements<TableCell>().FirstOrDefault(), "\u2060hr\u2060");
		}

		/// <summary>
		/// Unlike ReadDeclaredWidths, each Text element is checked on its own, so a marker split
		/// across two texts is not found. A null cell gives false.
		/// </summary>
		private static bool ContainsMarker(TableCell cell, string marker)
		{
			return cell != null && cell.Elements<Paragraph>().SelectMany(p => p.Descendants<Text>()).Any(t => t.Text.Contains(marker));
		}

		// The hidden markers are removed from the text and empty paragraphs are dropped
		// from the table cells.
		private static void StripMarkers(Body body)
		{
			foreach (Text text in body.Descendants<Text>())
			{
				if (text.Text.Contains('\u2060'))
				{
					// Only the three marker forms are removed; other U+2060 characters stay in the
					// text.
					text.Text = Regex.Replace(text.Text, "\u2060(?:ng|hr|tw:[0-9,]*)\u2060", string.Empty);
				}
			}
			// Empty paragraphs are dropped from every cell, nested ones included.
			foreach (TableCell cell in body.Descendants<TableCell>())
			{
				DropEmptyParagraphs(cell);
			}
		}

		private static void ApplyCellBorders(TableCell cell, string colorHex)
		{
			// Replaces all cell borders with single lines of size 4, in eighths of a point, in the
			// given colour.
			TableCellProperties tcPr = cell.TableCellProperties ?? cell.PrependChild(new TableCellProperties());
			tcPr.TableCellBorders = new TableCellBorders(
				new TopBorder { Val = BorderValues.Single, Color = colorHex, Size = 4U },
				new LeftBorder { Val = BorderValues.Single, Color = colorHex, Size = 4U },
				new BottomBorder { Val = BorderValues.Single, Color = colorHex, Size = 4U },
				new RightBorder { Val = BorderValues.Single, Color = colorHex, Size = 4U });
		}

		private static void ApplyCellFill(TableCell cell, string colorHex)
		{
			TableCellProperties tcPr = cell.TableCellProperties ?? cell.PrependChild(new TableCellProperties());
			// Clear shading shows the fill colour alone as the cell background.
			tcPr.Shading = new Shading { Val = ShadingPatternValues.Clear, Fill = colorHex };
		}

		private static void SetCellVerticalCenter(TableCell cell)
		{
			TableCellProperties tcPr = cell.TableCellProperties ?? cell.PrependChild(new TableCellProperties());
			tcPr.TableCellVerticalAlignment = new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center };
		}

		private static void SetCellParagraphStyle(TableCell cell, string styleId)
		{
			foreach (Paragraph paragraph in cell.Elements<Paragraph>())
			{
				SetParagraphStyle(paragraph, styleId);
			}
		}

		// Every paragraph of the cell is kept with the next one.
		private static void SetCellKeepNext(TableCell cell)
		{
			foreach (Paragraph paragraph in cell.Elements<Paragraph>())
			{
				ParagraphProperties pPr = paragraph.ParagraphProperties ?? paragraph.PrependChild(new ParagraphProperties());
				pPr.KeepNext ??= new KeepNext();
			}
		}

		// Paragraphs without text or picture are removed from a cell while more than one
		// paragraph remains.
		private static void DropEmptyParagraphs(TableCell cell)
		{
			var paragraphs = cell.Elements<Paragraph>().ToList();
			if (paragraphs.Count <= 1)
			{
				return;
			}
			foreach (Paragraph paragraph in paragraphs)
			{
				// The count is rechecked before each removal so one paragraph always remains, even
				// when all are empty.
				if (cell.Elements<Paragraph>().Count() <= 1)
				{
					break;
				}
				bool hasText = paragraph.Descendants<Text>().Any(t => !string.IsNullOrWhiteSpace(t.Text));
				// Both DrawingML drawings and VML pictures count as content.
				bool hasPicture = paragraph.Descendants<Drawing>().Any() || paragraph.Descendants<Picture>().Any();
				if (!hasText && !hasPicture)
				{
					paragraph.Remove();
				}
			}
		}

		private static void RecolorNotOk(TableCell cell, string colorHex)
		{
			foreach (Run run in cell.Descendants<Run>())
			{
				// Only runs whose first Text is exactly "Not OK!" change; any existing colour on
				// them is replaced.
				if (run.GetFirstChild<Text>()?.Text == "Not OK!")
				{
					RunProperties rPr = run.RunProperties ?? run.PrependChild(new RunProperties());
					rPr.RemoveAllChildren<Color>();
					rPr.Append(new Color { Val = colorHex });
				}
			}
		}
	}
}
