// Stand-in for HtmlToOpenXml.HtmlConverter of the HtmlToOpenXml library (not served by any
// registry). It converts what the report converter (005) gives it for real: headings, paragraphs
// (p, div, li, caption), line breaks, bold, italic, underline, sub- and superscript, and tables
// (thead/tbody/tfoot rows, th/td cells with colspan and rowspan, nested tables) into Word
// paragraphs and tables, and a header's HTML into the document's default page header. Pictures,
// links and CSS are not converted (img gives nothing, a link gives its text).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlToOpenXml.IO;

namespace HtmlToOpenXml
{
    /// <summary>
    /// How pictures are put into the document.
    /// </summary>
    public enum ImageProcessingMode
    {
        Embed
    }

    public class HtmlConverter
    {
        private readonly MainDocumentPart mainPart;

        public HtmlConverter(MainDocumentPart mainPart, IWebRequest webRequester = null)
        {
            this.mainPart = mainPart ?? throw new ArgumentNullException(nameof(mainPart));
        }

        public ImageProcessingMode ImageProcessing { get; set; }

        /// <summary>
        /// The body's blocks (paragraphs and tables) of the HTML, in document order.
        /// </summary>
        public Task<IEnumerable<OpenXmlCompositeElement>> ParseAsync(string html, ParallelOptions parallelOptions = null, CancellationToken cancellationToken = default)
        {
            EnsureHeadingStyles();
            IList<OpenXmlCompositeElement> blocks = Convert(html);
            return Task.FromResult<IEnumerable<OpenXmlCompositeElement>>(blocks);
        }

        /// <summary>
        /// Converts the HTML into a page header part of the document and points the body's first
        /// section at it (the default header unless another kind is given).
        /// </summary>
        public Task ParseHeader(string html, HeaderFooterValues? headerType = null, CancellationToken cancellationToken = default)
        {
            IList<OpenXmlCompositeElement> blocks = Convert(html);
            HeaderPart headerPart = mainPart.AddNewPart<HeaderPart>();
            var header = new Header();
            foreach (OpenXmlCompositeElement block in blocks)
            {
                header.Append(block);
            }
            if (!header.HasChildren)
            {
                header.Append(new Paragraph());
            }
            headerPart.Header = header;
            headerPart.Header.Save();

            Body body = mainPart.Document.Body;
            SectionProperties section = body.Elements<SectionProperties>().FirstOrDefault() ?? body.AppendChild(new SectionProperties());
            HeaderFooterValues type = headerType ?? HeaderFooterValues.Default;
            foreach (HeaderReference old in section.Elements<HeaderReference>().Where(r => r.Type != null && r.Type.Value == type).ToList())
            {
                old.Remove();
            }
            // Header references come first in a section's properties.
            section.PrependChild(new HeaderReference { Type = type, Id = mainPart.GetIdOfPart(headerPart) });
            return Task.CompletedTask;
        }

        private IList<OpenXmlCompositeElement> Convert(string html)
        {
            var document = new HtmlParser().ParseDocument(html ?? string.Empty);
            var blocks = new List<OpenXmlCompositeElement>();
            if (document.Body != null)
            {
                new BlockWriter(blocks).WriteChildren(document.Body, new RunStyle());
            }
            return blocks;
        }

        private void EnsureHeadingStyles()
        {
            StyleDefinitionsPart stylesPart = mainPart.StyleDefinitionsPart ?? mainPart.AddNewPart<StyleDefinitionsPart>();
            if (stylesPart.Styles == null)
            {
                stylesPart.Styles = new Styles();
            }
            for (int level = 1; level <= 6; level++)
            {
                string id = "Heading" + level;
                if (stylesPart.Styles.Elements<Style>().Any(s => s.StyleId?.Value == id))
                {
                    continue;
                }
                stylesPart.Styles.Append(new Style(
                    new StyleName { Val = "heading " + level },
                    new BasedOn { Val = "Normal" },
                    new NextParagraphStyle { Val = "Normal" },
                    new PrimaryStyle(),
                    new StyleParagraphProperties(new KeepNext(), new OutlineLevel { Val = level - 1 }),
                    new StyleRunProperties(new Bold()))
                {
                    Type = StyleValues.Paragraph,
                    StyleId = id
                });
            }
            stylesPart.Styles.Save();
        }

        /// <summary>
        /// The inline formatting in force at a text.
        /// </summary>
        private struct RunStyle
        {
            public bool Bold;
            public bool Italic;
            public bool Underline;
            public bool Subscript;
            public bool Superscript;
        }

        /// <summary>
        /// Writes the blocks of an element's content: block children become their own paragraphs
        /// or tables, runs of inline content between them become one paragraph each.
        /// </summary>
        private sealed class BlockWriter
        {
            private readonly IList<OpenXmlCompositeElement> output;
            private Paragraph current;
            private bool lastEndsWithSpace = true;

            public BlockWriter(IList<OpenXmlCompositeElement> output)
            {
                this.output = output;
            }

            public void WriteChildren(INode parent, RunStyle style)
            {
                foreach (INode child in parent.ChildNodes)
                {
                    WriteNode(child, style);
                }
            }

            public void Flush()
            {
                if (current != null)
                {
                    TrimEnd(current);
                    output.Add(current);
                    current = null;
                }
                lastEndsWithSpace = true;
            }

            private void WriteNode(INode node, RunStyle style)
            {
                if (node is IText text)
                {
                    WriteText(text.Data, style);
                    return;
                }

                if (!(node is IElement element))
                {
                    return;
                }

                string name = element.LocalName;
                switch (name)
                {
                    case "script":
                    case "style":
                    case "head":
                    case "title":
                    case "img":
                        return;
                    case "br":
                        EnsureParagraph().Append(new Run(new Break()));
                        lastEndsWithSpace = true;
                        return;
                    case "b":
                    case "strong":
                        style.Bold = true;
                        WriteChildren(element, style);
                        return;
                    case "i":
                    case "em":
                        style.Italic = true;
                        WriteChildren(element, style);
                        return;
                    case "u":
                        style.Underline = true;
                        WriteChildren(element, style);
                        return;
                    case "sub":
                        style.Subscript = true;
                        WriteChildren(element, style);
                        return;
                    case "sup":
                        style.Superscript = true;
                        WriteChildren(element, style);
                        return;
                    case "table":
                        Flush();
                        foreach (IElement caption in element.Children.Where(c => c.LocalName == "caption"))
                        {
                            WriteBlock(caption, style, null);
                        }
                        output.Add(WriteTable(element));
                        return;
                    case "h1":
                    case "h2":
                    case "h3":
                    case "h4":
                    case "h5":
                    case "h6":
                        WriteBlock(element, style, "Heading" + name.Substring(1));
                        return;
                    case "p":
                    case "div":
                    case "li":
                    case "ul":
                    case "ol":
                    case "thead":
                    case "tbody":
                    case "caption":
                    case "section":
                    case "article":
                    case "header":
                    case "footer":
                    case "pre":
                    case "blockquote":
                    case "hr":
                        WriteBlock(element, style, null);
                        return;
                    default:
                        WriteChildren(element, style);
                        return;
                }
            }

            private void WriteBlock(IElement element, RunStyle style, string styleId)
            {
                Flush();
                if (styleId != null)
                {
                    current = new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = styleId }));
                }
                WriteChildren(element, style);
                Flush();
            }

            private Paragraph EnsureParagraph()
            {
                return current ?? (current = new Paragraph());
            }

            private void WriteText(string data, RunStyle style)
            {
                // White space collapses as in HTML; the no-break space is kept.
                var sb = new StringBuilder(data.Length);
                bool space = lastEndsWithSpace;
                foreach (char c in data)
                {
                    if (c == ' ' || c == '\t' || c == '\r' || c == '\n' || c == '\f')
                    {
                        if (!space)
                        {
                            sb.Append(' ');
                            space = true;
                        }
                    }
                    else
                    {
                        sb.Append(c);
                        space = false;
                    }
                }

                if (sb.Length == 0)
                {
                    return;
                }

                lastEndsWithSpace = space;
                var run = new Run();
                RunProperties properties = Properties(style);
                if (properties != null)
                {
                    run.Append(properties);
                }
                run.Append(new Text(sb.ToString()) { Space = SpaceProcessingModeValues.Preserve });
                EnsureParagraph().Append(run);
            }

            private static RunProperties Properties(RunStyle style)
            {
                if (!style.Bold && !style.Italic && !style.Underline && !style.Subscript && !style.Superscript)
                {
                    return null;
                }

                // The schema orders b, i, u, vertAlign.
                var properties = new RunProperties();
                if (style.Bold)
                {
                    properties.Append(new Bold());
                }
                if (style.Italic)
                {
                    properties.Append(new Italic());
                }
                if (style.Underline)
                {
                    properties.Append(new Underline { Val = UnderlineValues.Single });
                }
                if (style.Subscript || style.Superscript)
                {
                    properties.Append(new VerticalTextAlignment { Val = style.Subscript ? VerticalPositionValues.Subscript : VerticalPositionValues.Superscript });
                }
                return properties;
            }

            private static void TrimEnd(Paragraph paragraph)
            {
                Text last = paragraph.Descendants<Text>().LastOrDefault();
                if (last != null && last.Text.EndsWith(" ", StringComparison.Ordinal))
                {
                    last.Text = last.Text.TrimEnd(' ');
                }
            }

            /// <summary>
            /// A Word table of the HTML table's rows; a cell spanning columns gets a grid span, a
            /// cell spanning rows starts a vertical merge that the rows below continue.
            /// </summary>
            private static Table WriteTable(IElement table)
            {
                var result = new Table(new TableProperties(
                    new TableWidth { Type = TableWidthUnitValues.Auto, Width = "0" },
                    new TableBorders(
                        new TopBorder { Val = BorderValues.Single, Size = 4U },
                        new LeftBorder { Val = BorderValues.Single, Size = 4U },
                        new BottomBorder { Val = BorderValues.Single, Size = 4U },
                        new RightBorder { Val = BorderValues.Single, Size = 4U },
                        new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4U },
                        new InsideVerticalBorder { Val = BorderValues.Single, Size = 4U })));

                List<IElement> rows = Rows(table).ToList();
                // Per grid column: how many more rows a rowspan above still covers, and its span.
                var pending = new Dictionary<int, (int Rows, int Span)>();
                int columns = 0;
                var wordRows = new List<TableRow>();
                foreach (IElement row in rows)
                {
                    var wordRow = new TableRow();
                    int column = 0;
                    foreach (IElement cell in row.Children.Where(c => c.LocalName == "td" || c.LocalName == "th"))
                    {
                        column = WriteContinuations(wordRow, pending, column);
                        int colSpan = Math.Max(1, Span(cell, "colspan"));
                        int rowSpan = Math.Max(1, Span(cell, "rowspan"));
                        TableCell wordCell = WriteCell(cell);
                        TableCellProperties properties = wordCell.TableCellProperties;
                        if (colSpan > 1)
                        {
                            properties.Append(new GridSpan { Val = colSpan });
                        }
                        if (rowSpan > 1)
                        {
                            properties.Append(new VerticalMerge { Val = MergedCellValues.Restart });
                            pending[column] = (rowSpan - 1, colSpan);
                        }
                        wordRow.Append(wordCell);
                        column += colSpan;
                    }
                    column = WriteContinuations(wordRow, pending, column, toEnd: true);
                    columns = Math.Max(columns, column);
                    wordRows.Add(wordRow);
                }

                var grid = new TableGrid();
                for (int i = 0; i < columns; i++)
                {
                    grid.Append(new GridColumn());
                }
                result.Append(grid);
                foreach (TableRow wordRow in wordRows)
                {
                    result.Append(wordRow);
                }
                return result;
            }

            private static int WriteContinuations(TableRow wordRow, Dictionary<int, (int Rows, int Span)> pending, int column, bool toEnd = false)
            {
                while (pending.TryGetValue(column, out (int Rows, int Span) merge) || (toEnd && pending.Keys.Any(k => k > column)))
                {
                    if (!pending.ContainsKey(column))
                    {
                        column = pending.Keys.Where(k => k > column).Min();
                        continue;
                    }

                    var properties = new TableCellProperties();
                    if (merge.Span > 1)
                    {
                        properties.Append(new GridSpan { Val = merge.Span });
                    }
                    properties.Append(new VerticalMerge());
                    wordRow.Append(new TableCell(properties, new Paragraph()));
                    if (merge.Rows <= 1)
                    {
                        pending.Remove(column);
                    }
                    else
                    {
                        pending[column] = (merge.Rows - 1, merge.Span);
                    }
                    column += merge.Span;
                }
                return column;
            }

            private static TableCell WriteCell(IElement cell)
            {
                var blocks = new List<OpenXmlCompositeElement>();
                var writer = new BlockWriter(blocks);
                writer.WriteChildren(cell, new RunStyle());
                writer.Flush();
                var wordCell = new TableCell(new TableCellProperties());
                foreach (OpenXmlCompositeElement block in blocks)
                {
                    wordCell.Append(block);
                }
                // A cell holds at least one paragraph, and a nested table is followed by one.
                if (!(wordCell.LastChild is Paragraph))
                {
                    wordCell.Append(new Paragraph());
                }
                return wordCell;
            }

            private static IEnumerable<IElement> Rows(IElement table)
            {
                foreach (IElement child in table.Children)
                {
                    if (child.LocalName == "tr")
                    {
                        yield return child;
                    }
                    else if (child.LocalName == "thead" || child.LocalName == "tbody" || child.LocalName == "tfoot")
                    {
                        foreach (IElement row in child.Children.Where(r => r.LocalName == "tr"))
                        {
                            yield return row;
                        }
                    }
                }
            }

            private static int Span(IElement cell, string attribute)
            {
                return int.TryParse(cell.GetAttribute(attribute), out int span) ? span : 1;
            }
        }
    }
}
