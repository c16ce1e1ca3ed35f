using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using System.Linq;
using System.Text.RegularExpressions;

namespace PrideZa.Reporting.OpenXml;

/// <summary>
/// Rewrites report HTML before conversion: normalizes whitespace between inline siblings, clamps
/// rowspans and writes table markers into cells for the styling pass.
/// </summary>
internal static class ReportHtmlPreprocessor
{
    // Table markers, written as word-joiner delimited text into a table cell.
    internal const string NoGridToken = "nogrid";
    /// <summary>
    /// Word joiners delimit the markers so they are zero-width in text and cannot join with
    /// neighbouring words.
    /// </summary>
    internal const string NoGridMarker = "\u2060ng\u2060";
    internal const string HeaderRowMarker = "\u2060hr\u2060";   // first cell of each head row

    // Declared per-column widths (px -> twips) recovered from style:width or width on the first
    // row's cells.
    internal const string ColumnWidthMarkerStart = "\u2060tw:";
    internal const string MarkerEnd = "\u2060";

    /// <summary>
    /// 96 px per inch against 1440 twips per inch gives 15; a 120px column becomes 1800 twips.
    /// </summary>
    private const int TwipsPerPixel = 15; // 96 CSS px/in = 1440 twips/in

    private const char _nbsp = '\u00A0';

    public static string Preprocess(string html)
    {
        IHtmlDocument document = new HtmlParser().ParseDocument(html);

        // Runs before markers are inserted so the marker text nodes are not trimmed or merged.
        ProtectBoundaryWhitespace(document);

        foreach (IHtmlTableElement table in document.QuerySelectorAll("table").OfType<IHtmlTableElement>())
        {
            // Normalize spans first so the width recovery sees the table Word will actually render.
            ClampRowSpans(table);

            // Markers go on the first cell of the table's first row.
            IHtmlTableRowElement? firstRow = table.Rows.FirstOrDefault();
            IElement? targetRow = firstRow?.Cells.FirstOrDefault();
            // Matches the nogrid class as a whole word, so a class such as nogridx does not count.
            if ((table.GetAttribute("class") ?? string.Empty).Split(' ').Any(c => c == NoGridToken))
            {
                // Null when the table has no rows or the first row has no cells; the marker is
                // then silently skipped.
                PrependMarker(document, targetRow, NoGridMarker);
            }

            if (table.Head != null)
            {
                foreach (IHtmlTableRowElement headerRow in table.Head.Rows)
                {
                    // Each head row gets its own marker, so a multi-row head marks every row as a
                    // header.
                    PrependMarker(document, headerRow.Cells.FirstOrDefault(), HeaderRowMarker);
                }
            }

            string? declaredWidths = DeclaredColumnWidths(firstRow);
            if (declaredWidths != null)
            {
                // Example: cells of 100px, none and 50px with colspan 2 give a marker holding
                // 1500,0,750,0.
                PrependMarker(document, targetRow, ColumnWidthMarkerStart + declaredWidths + MarkerEnd);
            }
        }

        return document.DocumentElement.OuterHtml;
    }

    // One entry per grid column of the first row, in twips, taken from style="width:Npx" or else
    // from a width="N" attribute (0 when absent; spanned columns get 0). Returns null when no
    // column declares a width.
    private static string? DeclaredColumnWidths(IHtmlTableRowElement? firstRow)
    {
        if (firstRow == null)
        {
            return null;
        }

        var columns = new System.Collections.Generic.List<int>();
        bool anyDeclared = false;
        foreach (IHtmlTableCellElement cell in firstRow.Cells)
        {
            int twips = 0;
            string? style = cell.GetAttribute("style");
            Match match = style == null ? Match.Empty : StyleWidthPx.Match(style);
            if (match.Success)
            {
                // Fractional pixels are truncated after scaling, so 10.5px becomes 157 twips.
                twips = (int)(double.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) * TwipsPerPixel);
            }
            else if (int.TryParse(cell.GetAttribute("width"), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int attrPixels))
            {
                twips = attrPixels * TwipsPerPixel;
            }

            anyDeclared |= twips > 0;
            // Each extra column covered by a colspan gets a 0 entry so the list matches the grid
            // columns.
            int span = cell?.ColumnSpan ?? 1;
            columns.Add(twips);
            for (int i = 1; i < span; i++) // spanned columns carry no declared width of their own
            {
                columns.Add(0);
            }
        }

        // Null when every width is zero, so tables without declared widths get no width marker.
        return anyDeclared ? string.Join(",", columns) : null;
    }

    private static void PrependMarker(IDocument document, IElement? cell, string marker)
    {
        cell?.Prepend(document.CreateTextNode(marker));
    }

    // A rowspan reaching past the table end is clamped to the rows actually remaining from that row.
    private static void ClampRowSpans(IHtmlTableElement table)
    {
        IHtmlCollection<IHtmlTableRowElement> rows = table.Rows;
        for (int r = 0; r < rows.Length; r++)
        {
            foreach (IHtmlTableCellElement cell in rows[r].Cells)
            {
                // A rowspan of 5 on the second of three rows is clamped to 2.
                int remaining = rows.Length - r;
                if (cell.RowSpan > remaining)
                {
                    // A rowspan of zero is left unchanged since it is never above the remaining
                    // row count.
                    cell.RowSpan = remaining < 1 ? 1 : remaining;
                }
            }
        }
    }

    private static readonly Regex StyleWidthPx = new Regex(@"(?<![\w-])width\s*:\s*(\d+(?:\.\d+)?)\s*px", RegexOptions.IgnoreCase);

    // Where adjacent inline element/text siblings are separated by whitespace, drop the
    // whitespace-only text between them, trim the facing edges and put a single nbsp in its place.
    private static void ProtectBoundaryWhitespace(IDocument document)
    {
        // The list is taken first because the loop changes text nodes while iterating.
        foreach (IElement parent in document.QuerySelectorAll("*").ToList())
        {
            NormalizeBoundaries(parent);
        }
    }

    private static void NormalizeBoundaries(IElement parent)
    {
        // Works on a snapshot; removed whitespace nodes stay in the list but are skipped past by
        // index.
        var children = parent.ChildNodes.ToList();
        int index = 0;
        while (index < children.Count)
        {
            INode node = children[index];
            if (!IsContentNode(node))
            {
                index++;
                continue;
            }

            int boundary = index + 1;
            var emptyTextNodes = new System.Collections.Generic.List<IText>();
            while (boundary < children.Count)
            {
                if (!(children[boundary] is IText emptyText) || emptyText.TextContent.Trim().Length > 0)
                {
                    break;
                }

                emptyTextNodes.Add(emptyText);
                boundary++;
            }

            // Trailing whitespace with no following sibling is left as is.
            if (boundary >= children.Count)
            {
                break;
            }

            INode next = children[boundary];
            if (!IsContentNode(next)
                || (!(node is IText) && !IsInlineElement(node))
                || (!(next is IText) && !IsInlineElement(next))
                || (!IsInlineElement(node) && !IsInlineElement(next)))
            {
                index = boundary;
                continue;
            }

            // Siblings that already touch with no whitespace are left joined.
            if (emptyTextNodes.Count == 0 && !HasTrailingWhitespace(node) && !HasLeadingWhitespace(next))
            {
                index = boundary;
                continue;
            }

            foreach (IText emptyText in emptyTextNodes)
            {
                emptyText.Remove();
            }

            TrimBoundary(node, trimEnd: true);
            TrimBoundary(next, trimEnd: false);
            // Example: "<b>x</b> <i>y</i>" becomes "<b>x&nbsp;</b><i>y</i>", so the gap survives
            // conversion as one visible space.
            InsertSingleNbsp(parent, node, next);
            index = boundary;
        }
    }

    private static bool IsContentNode(INode node)
    {
        return node is IElement || (node is IText text && text.TextContent.Trim().Length > 0);
    }

    private static IText? EdgeText(INode node, bool last)
    {
        if (node is IText text)
        {
            return text;
        }
        if (!(node is IElement))
        {
            return null;
        }

        IText? edge = null;
        foreach (IText child in WalkTexts(node))
        {
            if (!last)
            {
                return child;
            }
            edge = child;
        }

        return edge;
    }

    private static System.Collections.Generic.IEnumerable<IText> WalkTexts(INode node)
    {
        foreach (INode child in node.ChildNodes)
        {
            if (child is IText text)
            {
                yield return text;
            }
            else
            {
                foreach (IText inner in WalkTexts(child))
                {
                    yield return inner;
                }
            }
        }
    }

    private static bool HasTrailingWhitespace(INode node)
    {
        string? value = EdgeText(node, true)?.TextContent;
        return value != null && value.Length > 0 && char.IsWhiteSpace(value[value.Length - 1]);
    }

    private static bool HasLeadingWhitespace(INode node)
    {
        string? value = EdgeText(node, false)?.TextContent;
        return value != null && value.Length > 0 && char.IsWhiteSpace(value[0]);
    }

    private static void TrimBoundary(INode node, bool trimEnd)
    {
        IText? edge = EdgeText(node, trimEnd);
        if (edge != null)
        {
            edge.TextContent = trimEnd ? edge.TextContent.TrimEnd() : edge.TextContent.TrimStart();
        }
    }

    private static void InsertSingleNbsp(IElement parent, INode a, INode b)
    {
        // Put the nbsp on a text side of the boundary if there is one, else at the end of the left
        // element's last text, else as a new text node between the two siblings.
        if (a is IText textA)
        {
            textA.TextContent += _nbsp;
            return;
        }
        if (b is IText textB)
        {
            textB.TextContent = _nbsp + textB.TextContent;
            return;
        }

        IText? edgeText = EdgeText(a, true);
        if (edgeText != null)
        {
            edgeText.TextContent += _nbsp;
            return;
        }

        // Reached only when neither side holds text, e.g. two adjacent img elements.
        parent.InsertBefore(parent.Owner!.CreateTextNode(_nbsp.ToString()), b);
    }

    private static bool IsInlineElement(INode node)
    {
        if (!(node is IElement element))
        {
            return false;
        }

        switch (element.LocalName)
        {
            case "span":
            case "font":
            case "strong":
            case "em":
            case "sub":
            case "sup":
            case "img":
            case "small":
            case "a":
            case "b":
            case "i":
            case "u":
                return true;
            default:
                return false;
        }
    }
}
