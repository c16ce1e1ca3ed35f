/*
 * Builds a scatter-line chart from a ChartDefinition and embeds it in a worksheet. AddChart
 * creates a drawings part and a chart part beneath it, fills the chart XML through
 * BuildChartSpace, and then calls BuildDrawing to anchor the chart on the sheet. BuildChartSpace
 * puts one series per definition entry into a scatter chart with two value axes, and those axes
 * cross each other through shared ids. Series data is written as absolute-reference formulas into
 * the named sheet, not as cached values.
 */
using System;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using PrideZa.Spreadsheets.Abstractions;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using D = DocumentFormat.OpenXml.Drawing;
using XDR = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace PrideZa.Spreadsheets.OpenXml
{
    /// <summary>
    /// Writes xlsx chart XML for a <see cref="ChartDefinition"/>: scatter lines with symmetric axis bounds.
    /// </summary>
    internal static class ScatterLineChartXmlWriter
    {
        public static void AddChart(WorksheetPart worksheetPart, string sheetName, ChartDefinition def)
        {
            var drawingsPart = worksheetPart.AddNewPart<DrawingsPart>();
            var chartPart = drawingsPart.AddNewPart<ChartPart>();
            // The chart part must exist before BuildDrawing runs, because BuildDrawing looks it up
            // to get its relationship id.
            chartPart.ChartSpace = BuildChartSpace(sheetName, def);
            chartPart.ChartSpace.Save();

            BuildDrawing(worksheetPart, drawingsPart, def);
        }

        private static ChartSpace BuildChartSpace(string sheetName, ChartDefinition def)
        {
            var chartSpace = new ChartSpace();
            chartSpace.Append(new EditingLanguage { Val = "en-US" });

            var chart = new Chart();
            var plotArea = new PlotArea();
            plotArea.Append(BuildPlotAreaLayout(def));

            var scatter = new ScatterChart();
            scatter.Append(new ScatterStyle { Val = ScatterStyleValues.LineMarker });
            scatter.Append(new VaryColors { Val = false });

            // These ids have to appear in the scatter chart's AxisId list and in each axis's own
            // AxisId and CrossingAxis, or the chart cannot link its axes.
            uint valAxId = 111111111;
            uint catAxId = 222222222;

            uint order = 0;
            // Series keep the enumeration order of def.Series, and each one's position becomes
            // both its index and its order.
            foreach (var s in def.Series)
            {
                scatter.Append(BuildSeries(order, s, sheetName));
                order++;
            }

            scatter.Append(new AxisId { Val = valAxId });
            scatter.Append(new AxisId { Val = catAxId });

            plotArea.Append(scatter);
            // Both axes are value axes with the same bounds. The one with valAxId sits at the
            // bottom and carries the x values, and the one with catAxId sits at the left.
            plotArea.Append(BuildValueAxis(valAxId, catAxId, def, AxisPositionValues.Bottom));
            plotArea.Append(BuildValueAxis(catAxId, valAxId, def, AxisPositionValues.Left));

            chart.Append(plotArea);
            if (def.ShowLegend)
            {
                chart.Append(new Legend(new LegendPosition { Val = LegendPositionValues.Right }));
            }

            chart.Append(new PlotVisibleOnly { Val = true });

            chartSpace.Append(chart);
            return chartSpace;
        }

        private static Layout BuildPlotAreaLayout(ChartDefinition def)
        {
            // A fraction outside the open interval (0, 1) yields an empty layout, so the plot area
            // is placed automatically.
            if (def.PlotAreaFraction <= 0 || def.PlotAreaFraction >= 1)
            {
                return new Layout();
            }

            // This centres a square inner plot area. For example, 0.8 gives a left and top of 0.1
            // and a width and height of 0.8.
            double top = (1 - def.PlotAreaFraction) / 2;
            return new Layout(
                new ManualLayout(
                    new LayoutTarget { Val = LayoutTargetValues.Inner },
                    new LeftMode { Val = LayoutModeValues.Edge },
                    new TopMode { Val = LayoutModeValues.Edge },
                    new Left { Val = top },
                    new Top { Val = top },
                    new Width { Val = def.PlotAreaFraction },
                    new Height { Val = def.PlotAreaFraction }));
        }

        private static ScatterChartSeries BuildSeries(
            uint index,
            ChartSeries s,
            string sheetName)
        {
            var series = new ScatterChartSeries(
                new C.Index { Val = index },
                new Order { Val = index },
                new SeriesText(new NumericValue { Text = s.Name }));

            // 3175 EMU is a quarter of a point at 12700 EMU per point, so each series draws a thin
            // black line.
            series.Append(
                new ChartShapeProperties(
                    new D.Outline(new D.SolidFill(new D.RgbColorModelHex { Val = "000000" }))
                    {
                        Width = 3175
                    }));

            // The chart style is LineMarker, but each series turns its markers off here and shows
            // only the line.
            series.Append(
                new Marker(new Symbol { Val = MarkerStyleValues.None }));

            if (s.ShowSeriesNameLabel)
            {
                series.Append(BuildSeriesNameLabels(s.DataLabelSize));
            }

            // Categories supply the x values and Values supply the y values, each as a sheet
            // formula.
            series.Append(new XValues(BuildNumberReference(sheetName, s.Categories)));
            series.Append(new YValues(BuildNumberReference(sheetName, s.Values)));
            series.Append(new Smooth { Val = false });

            return series;
        }

        private static DataLabels BuildSeriesNameLabels(double? labelSize)
        {
            var dataLabels = new DataLabels();
            if (labelSize.HasValue)
            {
                // Font sizes are stored in hundredths of a point, and the cast truncates. For
                // example, 10.5 becomes 1050.
                double size = labelSize.Value;
                dataLabels.Append(new TextProperties(
                    new D.BodyProperties(),
                    new D.ListStyle(),
                    new D.Paragraph(
                        new D.ParagraphProperties(
                            new D.DefaultRunProperties { FontSize = (int)(size * 100) }),
                        new D.EndParagraphRunProperties())));
            }

            // Of all the label parts, only the series name is switched on.
            dataLabels.Append(new ShowLegendKey { Val = false });
            dataLabels.Append(new C.ShowValue { Val = false });
            dataLabels.Append(new ShowCategoryName { Val = false });
            dataLabels.Append(new ShowSeriesName { Val = true });
            dataLabels.Append(new C.ShowPercent { Val = false });
            dataLabels.Append(new ShowBubbleSize { Val = false });
            return dataLabels;
        }

        private static NumberReference BuildNumberReference(string sheetName, CellRange range)
        {
            return new NumberReference(new Formula(FormatRange(sheetName, range)));
        }

        private static string FormatRange(string sheetName, CellRange r)
        {
            string from = $"${ColumnLetter(r.FirstColumn)}${r.FirstRow}";
            string to = $"${ColumnLetter(r.LastColumn)}${r.LastRow}";
            // The sheet name is always quoted, and any apostrophe inside it is doubled, so Bob's
            // becomes 'Bob''s'!$A$1:$A$10.
            return $"'{sheetName?.Replace("'", "''")}'!{from}:{to}";
        }

        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26. A value of zero or
        /// less gives an empty string.
        /// </summary>
        private static string ColumnLetter(int column)
        {
            string result = string.Empty;
            while (column > 0)
            {
                // Subtracting 1 first maps 26 to Z rather than to an extra digit. For example, 28
                // gives B, then 1 gives A, so the result is AB.
                int rem = (column - 1) % 26;
                result = (char)('A' + rem) + result;
                column = (column - 1) / 26;
            }

            return result;
        }

        private static ValueAxis BuildValueAxis(
            uint axisId,
            uint crossingAxisId,
            ChartDefinition def,
            AxisPositionValues position)
        {
            var axis = new ValueAxis(
                new AxisId { Val = axisId },
                new Scaling(
                    new Orientation { Val = OrientationValues.MinMax },
                    new MaxAxisValue { Val = def.AxisMax },
                    new MinAxisValue { Val = -def.AxisMax }),
                new Delete { Val = !def.ShowAxes },
                new AxisPosition { Val = position });

            if (def.ShowGridlines)
            {
                axis.Append(new MajorGridlines());
            }

            axis.Append(new CrossingAxis { Val = crossingAxisId });
            return axis;
        }

        private static void BuildDrawing(
            WorksheetPart worksheetPart,
            DrawingsPart drawingsPart,
            ChartDefinition def)
        {
            // Pixels are converted to EMU at 9525 per pixel, which is 96 DPI. For example, 400 px
            // becomes 3,810,000 EMU.
            long cx = (long)(def.WidthPx * 9525);
            long cy = (long)(def.HeightPx * 9525);

            var drawing = new XDR.WorksheetDrawing();
            // A one-cell anchor fixes the chart's size through the extent. The chart starts at
            // column 0 and at TopRow converted from 1-based to 0-based.
            var anchor = new XDR.OneCellAnchor(
                new XDR.FromMarker(
                    new XDR.ColumnId("0"),
                    new XDR.ColumnOffset("0"),
                    new XDR.RowId((def.TopRow - 1).ToString(CultureInfo.InvariantCulture)),
                    new XDR.RowOffset("0")),
                new XDR.Extent { Cx = cx, Cy = cy });

            var graphicFrame = new XDR.GraphicFrame(
                new XDR.NonVisualGraphicFrameProperties(
                    new XDR.NonVisualDrawingProperties { Id = 2U, Name = "Chart 1" },
                    new XDR.NonVisualGraphicFrameDrawingProperties()),
                new XDR.Transform(
                    new D.Offset { X = 0L, Y = 0L },
                    new D.Extents { Cx = cx, Cy = cy }));

            // AddChart adds only one chart part to this drawings part, so the first one found is
            // the chart just built.
            string relationshipId = drawingsPart.GetIdOfPart(
                drawingsPart.ChartParts.First());

            var graphic = new D.Graphic(
                new D.GraphicData(
                    new C.ChartReference { Id = relationshipId })
                {
                    Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart"
                });

            graphicFrame.Append(graphic);
            anchor.Append(graphicFrame);
            anchor.Append(new XDR.ClientData());

            drawing.Append(anchor);
            drawingsPart.WorksheetDrawing = drawing;
            drawingsPart.WorksheetDrawing.Save();

            // This links the worksheet to its drawings part by relationship id. Without it the
            // drawing is saved but never displayed.
            worksheetPart.Worksheet.Append(new DocumentFormat.OpenXml.Spreadsheet.Drawing
            {
                Id = worksheetPart.GetIdOfPart(drawingsPart)
            });
        }
    }
}
