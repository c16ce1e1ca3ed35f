using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PrideZa.Reporting.OpenXml;

/// <summary>
/// Normalises the header tables of a Word document: borderless fixed-layout
/// tables with explicit column widths, header text styled at 12 pt, logos
/// fitted to a uniform box as floating shapes, and a fixed body top margin.
/// </summary>
internal static class WordHeaderStyler
{
    // Column widths (twips)
    private const int FirstCellWidthTwips = 2000;
    private const int MiddleCellWidthTwips = 5000;
    private const int LastCellWidthTwips = 2000;
    private const int TopMarginTwips = 100;

    public static void Style(MainDocumentPart mainPart)
    {
        foreach (var headerPart in mainPart.HeaderParts)
        {
            var header = headerPart.Header;
            if (header is null) continue;

            foreach (var table in header.Descendants<Table>())
            {
                FixTableLayout(table);
            }

            // The text lives in paragraphs NEXT TO the images (directly in cells)
            // — not only in nested tables — so match it across the whole header.
            foreach (var p in header.Descendants<Paragraph>().Where(p => p.Descendants<Text>().Any()))
            {
                SetParagraphStyle(p, "headerTextStyle");
                // Set the text size to 12 pt explicitly.
                foreach (var run in p.Descendants<Run>())
                {
                    // The new run properties are prepended because rPr must be the first child of
                    // a run.
                    var rPr = run.RunProperties ?? run.PrependChild(new RunProperties());
                    rPr.FontSize = new FontSize { Val = "24" }; // 24 half-points = 12 pt
                }
            }

            // The list is a snapshot, because StyleLogo removes each inline and appends an anchor
            // while the loop runs, and changing the tree during a live Descendants enumeration
            // would throw.
            foreach (var drawing in header.Descendants<Drawing>().ToList())
            {
                StyleLogo(drawing);
            }

            // Word needs an empty <w:p> after a trailing table in header/footer.
            if (header.LastChild is Table)
            {
                header.AppendChild(new Paragraph());
            }

            header.Save();
        }

        // This runs once after all headers are done, because the margin lives in the main part and
        // not in a header.
        SetTopMargin(mainPart);
    }

    private static void FixTableLayout(Table table)
    {
        var tblPr = table.GetFirstChild<TableProperties>() ?? table.PrependChild(new TableProperties());

        // Remove the default table style
        tblPr.TableStyle?.Remove();

        // Zero out all table borders.
        tblPr.TableBorders = new TableBorders(
            new TopBorder { Val = BorderValues.None },
            new LeftBorder { Val = BorderValues.None },
            new BottomBorder { Val = BorderValues.None },
            new RightBorder { Val = BorderValues.None },
            new InsideHorizontalBorder { Val = BorderValues.None },
            new InsideVerticalBorder { Val = BorderValues.None });

        // Fixed layout, no explicit table width.
        tblPr.TableWidth = null;
        // Old layout entries are cleared first, so setting it never leaves two tblLayout elements.
        tblPr.RemoveAllChildren<TableLayout>();
        tblPr.TableLayout = new TableLayout { Type = TableLayoutValues.Fixed };
        tblPr.TableCellSpacing = new TableCellSpacing { Width = "14", Type = TableWidthUnitValues.Dxa };

        // Explicit grid widths — Word needs these for fixed layout
        WriteGrid(table, tblPr);

        foreach (var row in table.Elements<TableRow>())
        {
            var cells = row.Elements<TableCell>().ToList();
            for (var ci = 0; ci < cells.Count; ci++)
            {
                // The new cell properties are prepended because tcPr must be the first child of a
                // cell.
                var cellPr = cells[ci].TableCellProperties ?? cells[ci].PrependChild(new TableCellProperties());

                // Per-cell margins on all four sides.
                cellPr.TableCellMargin = new TableCellMargin(
                    new TopMargin { Width = "45", Type = TableWidthUnitValues.Dxa },
                    new LeftMargin { Width = "75", Type = TableWidthUnitValues.Dxa },
                    new BottomMargin { Width = "45", Type = TableWidthUnitValues.Dxa },
                    new RightMargin { Width = "75", Type = TableWidthUnitValues.Dxa });

                int? cellWidth = null;
                // Index 0 gets 2000 and index 1 gets 5000, even when it is also the last cell.
                // With four or more cells, the cells between index 1 and the last get no width.
                if (ci == 0) cellWidth = FirstCellWidthTwips;
                else if (ci == 1) cellWidth = MiddleCellWidthTwips;
                else if (ci == cells.Count - 1) cellWidth = LastCellWidthTwips;

                if (cellWidth is { } w)
                {
                    cellPr.TableCellWidth = new TableCellWidth { Width = w.ToString(), Type = TableWidthUnitValues.Dxa };
                }
            }
        }
    }

    private static void WriteGrid(Table table, TableProperties tblPr)
    {
        // Dynamically determine column count from the actual table rows
        int colCount = table.Elements<TableRow>().Select(row => row.Elements<TableCell>().Count()).DefaultIfEmpty(0).Max();
        // A table with no rows keeps its existing grid.
        if (colCount == 0) return;

        table.RemoveAllChildren<TableGrid>();
        var grid = new TableGrid();
        for (var i = 0; i < colCount; i++)
        {
            // A single column gets 2000, two columns get 2000 + 2000, and three get 2000 + 5000 +
            // 2000. Every column between the first and last gets 5000.
            int w = i == 0 ? FirstCellWidthTwips : i == colCount - 1 ? LastCellWidthTwips : MiddleCellWidthTwips;
            grid.Append(new GridColumn { Width = w.ToString() });
        }
        // tblGrid must follow tblPr and come before the rows. The old grid was removed above, so
        // the table keeps exactly one.
        table.InsertAfter(grid, tblPr);
    }

    private static void SetParagraphStyle(Paragraph paragraph, string styleId)
    {
        // The new paragraph properties are prepended because pPr must be the first child of a
        // paragraph.
        var pPr = paragraph.ParagraphProperties ?? paragraph.PrependChild(new ParagraphProperties());
        pPr.ParagraphStyleId = new ParagraphStyleId { Val = styleId };
    }

    // ── Logo sizing ─────────────────────────────────────────────────────────

    /// <summary>
    /// Fits an inline logo into the uniform logo box and converts it to a
    /// floating shape without an effect list, so no drop shadow appears.
    /// </summary>
    private static void StyleLogo(Drawing drawing)
    {
        // Uniform target box; proportion preserved, larger logos scale down.
        const long UniformCxEmu = 1143000L;
        const long UniformCyEmu = 330200L;

        var inline = drawing.Inline;
        if (inline is null) return;

        var sn = inline.Extent;
        long cx = sn?.Cx?.Value ?? 0L, cy = sn?.Cy?.Value ?? 0L;
        (long w, long h) = WordImageClamp.Clamp(cx, cy, UniformCxEmu, UniformCyEmu);
        WordImageClamp.SetShapeExtents(drawing, w, h);

        // These are clones taken before the inline is removed, so the anchor gets its own copies
        // rather than children still attached to the old inline.
        var docProps = inline.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>()?.CloneNode(true);
        var nvGfxFrameDrawingProperties = inline.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties>()?.CloneNode(true);
        var graphic = inline.GetFirstChild<DocumentFormat.OpenXml.Drawing.Graphic>()?.CloneNode(true);
        // The extents were already changed by SetShapeExtents above, so a drawing without a
        // graphic keeps its inline but with the new size.
        if (graphic is null) return; // cannot safely convert

        // No <wp:effectLst> child in the new Anchor → no drop shadow / border line.
        var anchor = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor
        {
            DistanceFromTop = 0U,
            DistanceFromBottom = 0U,
            DistanceFromLeft = 0U,
            DistanceFromRight = 0U,
            SimplePos = false,
            RelativeHeight = 0U,
            BehindDoc = false,
            Locked = false,
            LayoutInCell = true,
            AllowOverlap = true,
        };

        anchor.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.SimplePosition
        {
            X = 0L,
            Y = 0L,
        });

        anchor.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment("right"))
        {
            RelativeFrom = DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalRelativePositionValues.Column,
        });

        anchor.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset("0"))
        {
            RelativeFrom = DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalRelativePositionValues.Paragraph,
        });

        anchor.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent
        {
            Cx = w,
            Cy = h,
        });

        anchor.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent
        {
            LeftEdge = 0L,
            TopEdge = 0L,
            RightEdge = 0L,
            BottomEdge = 0L,
        });

        anchor.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapNone());

        // Children are appended in schema order: simplePos, positionH, positionV, extent,
        // effectExtent, wrap, docPr, cNvGraphicFramePr, graphic. Word can reject an anchor whose
        // children come in another order.
        if (docProps is not null) anchor.Append(docProps);
        if (nvGfxFrameDrawingProperties is not null) anchor.Append(nvGfxFrameDrawingProperties);
        anchor.Append(graphic);

        // The inline goes and the anchor is appended to the same Drawing, so the run that holds
        // the logo stays in place.
        inline.Remove();
        drawing.Append(anchor);
    }

    private static void SetTopMargin(MainDocumentPart mainPart)
    {
        // Only the first section's properties found directly in the body change. A document
        // without pgMar keeps its margins.
        var sectPr = mainPart.Document?.Body?.Elements<SectionProperties>().FirstOrDefault();
        var pageMargin = sectPr?.GetFirstChild<PageMargin>();
        if (pageMargin is not null)
        {
            pageMargin.Top = TopMarginTwips;
        }
    }
}
