using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace PrideZa.Reporting.OpenXml;

/// <summary>
/// Fits pictures into a box with their proportions kept: larger ones are scaled down, smaller
/// ones keep their size. Sizes are in EMU.
/// </summary>
internal static class WordImageClamp
{
    /// <summary>
    /// EMU per twip (914400 EMU per inch, 1440 twips per inch).
    /// </summary>
    private const long EmuPerTwip = 635L;

    // A4 portrait with the default margins, used when the section gives no page size.
    private const long DefaultContentWidthTwips = 10506L;
    private const long DefaultContentHeightTwips = 16838L - 1440L - 400L;

    public static (long Width, long Height) Clamp(long cx, long cy, long maxCx, long maxCy)
    {
        if (cx <= 0 || cy <= 0 || (cx <= maxCx && cy <= maxCy))
        {
            return (cx, cy);
        }

        double scale = Math.Min((double)maxCx / cx, (double)maxCy / cy);
        return (Math.Max(1L, (long)(cx * scale)), Math.Max(1L, (long)(cy * scale)));
    }

    /// <summary>
    /// Sets the size of the drawing's frame and of its picture's shape.
    /// </summary>
    public static void SetShapeExtents(Drawing drawing, long cx, long cy)
    {
        DW.Extent extent = drawing.Inline?.Extent ?? drawing.Anchor?.GetFirstChild<DW.Extent>();
        if (extent != null)
        {
            extent.Cx = cx;
            extent.Cy = cy;
        }

        foreach (PIC.ShapeProperties shapeProperties in drawing.Descendants<PIC.ShapeProperties>())
        {
            DocumentFormat.OpenXml.Drawing.Extents extents = shapeProperties.Transform2D?.Extents;
            if (extents != null)
            {
                extents.Cx = cx;
                extents.Cy = cy;
            }
        }
    }

    /// <summary>
    /// Scales every inline picture of the body down to the page's content area.
    /// </summary>
    public static void ClampBodyImages(Body body)
    {
        SectionProperties section = body.Elements<SectionProperties>().FirstOrDefault();
        PageSize size = section?.GetFirstChild<PageSize>();
        PageMargin margin = section?.GetFirstChild<PageMargin>();
        long widthTwips = DefaultContentWidthTwips;
        long heightTwips = DefaultContentHeightTwips;
        if (size?.Width != null && size.Height != null && margin != null)
        {
            widthTwips = (long)size.Width.Value - (long)(margin.Left?.Value ?? 0U) - (long)(margin.Right?.Value ?? 0U);
            heightTwips = (long)size.Height.Value - Math.Abs((long)(margin.Top?.Value ?? 0)) - Math.Abs((long)(margin.Bottom?.Value ?? 0));
        }

        foreach (Drawing drawing in body.Descendants<Drawing>())
        {
            DW.Extent extent = drawing.Inline?.Extent;
            if (extent?.Cx == null || extent.Cy == null)
            {
                continue;
            }

            (long cx, long cy) = Clamp(extent.Cx.Value, extent.Cy.Value, widthTwips * EmuPerTwip, heightTwips * EmuPerTwip);
            if (cx != extent.Cx.Value || cy != extent.Cy.Value)
            {
                SetShapeExtents(drawing, cx, cy);
            }
        }
    }
}
