using System.Collections.Generic;

namespace PrideZa.Spreadsheets.Abstractions
{
    /// <summary>
    /// A scatter chart with straight lines placed on a sheet: its series, axes (both from -AxisMax
    /// to AxisMax), legend, size in pixels and the row its top edge is anchored at.
    /// </summary>
    public sealed class ChartDefinition
    {
        public List<ChartSeries> Series { get; } = new List<ChartSeries>();

        public double AxisMax { get; set; }

        public bool ShowAxes { get; set; } = true;

        public bool ShowGridlines { get; set; }

        public bool ShowLegend { get; set; }

        /// <summary>
        /// Share of the chart taken by the square inner plot area, in (0, 1); other values let the
        /// spreadsheet program lay it out.
        /// </summary>
        public double PlotAreaFraction { get; set; }

        public double WidthPx { get; set; } = 600;

        public double HeightPx { get; set; } = 400;

        /// <summary>
        /// Sheet row (from 1) the chart's top edge is anchored at.
        /// </summary>
        public int TopRow { get; set; } = 1;
    }

    /// <summary>
    /// One series: the x values (Categories) and y values of a range of the chart's sheet.
    /// </summary>
    public sealed class ChartSeries
    {
        public string Name { get; set; }

        public CellRange Categories { get; set; }

        public CellRange Values { get; set; }

        public bool ShowSeriesNameLabel { get; set; }

        /// <summary>
        /// Label font size in points; null keeps the default.
        /// </summary>
        public double? DataLabelSize { get; set; }
    }
}
