/*
 * Renders a cartesian chart model into a DXF drawing instead of an on-screen control. CreateChart
 * builds a fresh DxfHostDocument, walks the model's elements and sends each one, by its exact
 * runtime type, through a static table to a drawing routine. Series become polylines, axes become
 * lines with a zero tick and a title, annotations become markers or guide lines, and the chart
 * title goes below the data. Axis extents and positions are found by scanning every series node,
 * optionally passed through a unit converter looked up by name from the first X or Y axis. The
 * document field is assigned only in CreateChart, so Save depends on CreateChart having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVENO;
using static GALVENO.SceneDrw2D.Scene2D;
using SyneLin.Controls.CartesianChart.Model;
using SyneLin.LibraryDxf;

namespace SyneLin.Controls.CartesianChart.PresentationStrategy
{
    /// <summary>
    /// Holds the drawing in a single document field, so one instance produces one chart at a time;
    /// the drawing routines themselves are static and receive the document and model as arguments.
    /// </summary>
    public class DxfChartPresenter : ChartPresenterStrategy
    {
        private const string SERIES_LAYER = "Series";
        private const string AXIS_LAYER = "Axis";
        private const string ANNOTATION_LAYER = "Annotation";
        private const string TITLE_LAYER = "Title";
        /// <summary>
        /// Text heights and many offsets are in drawing units and are scaled from this value; for
        /// example, 3 * TEXT_HEIGHT places axis titles 0.3 units away from their axis.
        /// </summary>
        private const double TEXT_HEIGHT = 0.1;
        private const double POINT_ANNOTATION_RADIUS = 0.05;

        /// <summary>
        /// Keys are matched with GetType, so only these exact types are drawn; a subclass of
        /// Series, for instance, would find no entry and be skipped.
        /// </summary>
        private static readonly Dictionary<Type, Action<CartesianChartModel.ChartElement, DxfHostDocument, CartesianChartModel>> ProcessChartElement = new Dictionary<Type, Action<CartesianChartModel.ChartElement, DxfHostDocument, CartesianChartModel>>
        {
            { typeof(CartesianChartModel.Series), ProcessSeries },
            { typeof(CartesianChartModel.Annotation), ProcessAnnotation},
            { typeof(CartesianChartModel.ChartTitle), ProcessChartTitle },
            { typeof(CartesianChartModel.Axis), ProcessChartAxis }
        };

        private DxfHostDocument dxf;

        public void Save(string fileName)
        {
            dxf.Save(fileName);
        }

        public override void CreateChart(CartesianChartModel model)
        {
            this.myModel = model;
            // Each call starts a new document, so anything drawn by an earlier CreateChart is
            // dropped rather than added to.
            dxf = new DxfHostDocument(DxfOutputSetupData.Default);
            foreach (var element in model.Elements)
            {
                // Elements with no handler in the table are ignored silently.
                if (ProcessChartElement.ContainsKey(element.GetType()))
                {
                    ProcessChartElement[element.GetType()](element, dxf, model);
                }
            }
        }

        public override Control GetViewport()
        {
            // Output goes only to a DXF file, so there is no WPF control to return.
            throw new NotSupportedException();
        }

        private static void ProcessSeries(CartesianChartModel.ChartElement element, DxfHostDocument dxf, CartesianChartModel chartModel)
        {
            // Each node is mapped through ConvertPoint, so series coordinates go through the same
            // unit converters that the axis extents use.
            var series = element as CartesianChartModel.Series;
            dxf.DrawPolyLine(
                series.Nodes.Select(p => ConvertPoint(p.X, p.Y, chartModel)).ToList(),
                Pen.Default
            );
        }

        /// <summary>
        /// Both axes are anchored at the lower-left corner of the data: y holds the smallest X
        /// across all series and is used as the x position of the vertical axis, and lY holds the
        /// smallest Y and is used as the y position of the horizontal axis.
        /// </summary>
        private static void ProcessChartAxis(CartesianChartModel.ChartElement element, DxfHostDocument dxf, CartesianChartModel chartModel)
        {
            var axis = element as CartesianChartModel.Axis;
            var y = ReadMinValue(chartModel);
            var lY = ReadMinValue(chartModel, false);
            if (axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XBottom ||
                axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XTop)
            {
                // A style limit of exactly zero counts as unset and falls back to the data; with
                // MaxValue 0 and node X values up to 12, xMax becomes 12, so an explicit limit of
                // zero cannot be requested.
                var xMax = axis.Style.MaxValue.IsZero() ? ReadMaxValue(chartModel) : axis.Style.MaxValue;
                var xMin = axis.Style.MinValue.IsZero() ? ReadMinValue(chartModel) : axis.Style.MinValue;

                // The data scan returns an infinity when no series has nodes, so with no data and
                // no explicit limits nothing is drawn for this axis.
                if (double.IsInfinity(xMax) || double.IsInfinity(xMin))
                {
                    // Axis is not necessary
                    return;
                }

                // An axis marked XTop is drawn as a bottom X axis.
                dxf.DrawLine(new Point(xMin, lY), new Point(xMax, lY), Pen.Default);
                // The zero tick appears only when the range spans zero, for example -2 to 5, and
                // hangs 0.2 units below the axis line.
                if (xMin <= 0 && xMax >= 0)
                {
                    // 0 position
                    dxf.DrawLine(new Point(0, lY - 0.2), new Point(0, lY), Pen.Default);
                    dxf.DrawText("0", TEXT_HEIGHT, new Point(0 + (0.2 * TEXT_HEIGHT), lY - 0.2), 0, new Point(0, 0),
                        TextAlign.Center | TextAlign.Top, FontPattern.Default);
                }
                
                // The axis title is centred on the midpoint of the range, 0.3 units below the axis
                // line.
                dxf.DrawText(axis.Title, TEXT_HEIGHT, new Point((xMax + xMin) * 0.5, lY - ( 3 * TEXT_HEIGHT)), 0, new Point(0, 0), TextAlign.Top | TextAlign.Center, FontPattern.Default);
            }

            // This check is separate from the X branch, but an axis holds a single identifier, so
            // only one of the two branches draws.
            if (axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YLeft ||
                axis.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YRight)
            {
                var yMax = axis.Style.MaxValue.IsZero() ? ReadMaxValue(chartModel, false) : axis.Style.MaxValue;
                var yMin = axis.Style.MinValue.IsZero() ? ReadMinValue(chartModel, false) : axis.Style.MinValue;

                if (double.IsInfinity(yMax) || double.IsInfinity(yMin))
                {
                    // Axis is not necessary
                    return;
                }

                // The vertical axis line sits at the smallest data X rather than at x = 0.
                dxf.DrawLine(new Point(y, yMin), new Point(y, yMax), Pen.Default);
                if (yMin <= 0 && yMax >= 0)
                {
                    // 0 position
                    dxf.DrawLine(new Point(y - 0.2, 0), new Point(y, 0), Pen.Default);
                    dxf.DrawText("0", TEXT_HEIGHT, new Point(y - 0.2, 0 + (0.2 * TEXT_HEIGHT)), 0, new Point(0, 0),
                        TextAlign.Left, FontPattern.Default);
                }
                
                // The Y title is placed 0.3 units left of the axis at the middle of the range and
                // stays horizontal, because the rotation argument is 0.
                dxf.DrawText(axis.Title, TEXT_HEIGHT, new Point(y - (3 * TEXT_HEIGHT), (yMax + yMin) * 0.5), 0, new Point(0, 0), TextAlign.Left, FontPattern.Default);
            }
        }

        private static void ProcessAnnotation(CartesianChartModel.ChartElement element, DxfHostDocument dxf, CartesianChartModel chartModel)
        {
            var annotation = element as CartesianChartModel.Annotation;
            // Any style other than LineAnnotationSetting, null included, takes the point path.
            if (annotation.Style is LineAnnotationSetting)
            {
                ProcessLineAnnotation(dxf, annotation, chartModel);
            }
            else
            {
                // we will suppose that is point annotation
                ProcessPointAnnotation(dxf, annotation, chartModel);
            }
        }

        private static void ProcessPointAnnotation(DxfHostDocument dxf, CartesianChartModel.Annotation model, CartesianChartModel chartModel)
        {
            var p = ConvertPoint(model.Xvalue, model.Yvalue, chartModel);
            // drawing point marker
            dxf.DrawCircle(p, POINT_ANNOTATION_RADIUS, Pen.Default, Brush.Default);
            // The label is offset one text height to the right and two text heights below the
            // marker centre.
            dxf.DrawText(model.Text, TEXT_HEIGHT, new Point(p.X + TEXT_HEIGHT, p.Y - TEXT_HEIGHT - TEXT_HEIGHT), 0, new Point(0, 0), TextAlign.Bottom | TextAlign.Right, FontPattern.Default);
        }

        private static void ProcessLineAnnotation(DxfHostDocument dxf, CartesianChartModel.Annotation model, CartesianChartModel chartModel)
        {
            var lineSetting = model.Style as LineAnnotationSetting;
            var p = ConvertPoint(model.Xvalue, model.Yvalue, chartModel);
            // A horizontal guide runs across the full data X range and starts 0.2 units early, so
            // it meets the Y axis tick area; its label sits at that left end, just above the line.
            if (lineSetting.Orientation == LineAnnotationSetting.OrientationEnum.Horizontal)
            {
                var minX = ReadMinValue(chartModel);
                var maxX = ReadMaxValue(chartModel);
                dxf.DrawLine(new Point(minX - 0.2, p.Y), new Point(maxX, p.Y), Pen.Default);
                dxf.DrawText(model.Text, TEXT_HEIGHT, new Point(minX - 0.2, p.Y + 0.2 * TEXT_HEIGHT), 0, new Point(0, 0),
                    TextAlign.Left, FontPattern.Default);
            }
            else
            {
                var minY = ReadMinValue(chartModel, false);
                var maxY = ReadMaxValue(chartModel, false);
                // A vertical guide spans the data Y range and starts 0.2 units below the lowest
                // value; its label sits at that lower end.
                dxf.DrawLine(new Point(p.X, minY - 0.2), new Point(p.X, maxY), Pen.Default);
                dxf.DrawText(model.Text, TEXT_HEIGHT, new Point(p.X + 0.2 * TEXT_HEIGHT, minY - 0.2), 0, new Point(0, 0),
                    TextAlign.Left, FontPattern.Default);
            }
        }

        private static void ProcessChartTitle(CartesianChartModel.ChartElement element, DxfHostDocument dxf, CartesianChartModel chartModel)
        {
            var minX = ReadMinValue(chartModel);
            var maxX = ReadMaxValue(chartModel);
            var minY = ReadMinValue(chartModel, false);
            var chartTitle = element as CartesianChartModel.ChartTitle;
            // The title is drawn at height 0.2, twice TEXT_HEIGHT, centred on the X range and 0.5
            // units below the lowest data Y.
            dxf.DrawText(chartTitle.Title, 0.2, new Point((minX + maxX) * 0.5, minY - 0.5), 0, new Point(0, 0),
                TextAlign.Center, FontPattern.Default);
        }

        /// <summary>
        /// Returns the largest X, or Y when xValue is false, over every node of every series after
        /// unit conversion; with X values 1, 5 and 3 and no converter it returns 5, and with no
        /// nodes it returns NegativeInfinity.
        /// </summary>
        static double ReadMaxValue(CartesianChartModel chartModel, bool xValue = true)
        {
            var maxValue = double.NegativeInfinity;
            var axes = chartModel.Elements.OfType<CartesianChartModel.Axis>();
            // Only the first axis carrying an X identifier decides the X converter, even if more
            // such axes exist.
            var xAx = axes.Any() ? axes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XBottom || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XTop) : null;
            var yAx = axes.Any() ? axes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YLeft || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YRight) : null;
            var xConv = GetUnitConverter(xAx);
            var yConv = GetUnitConverter(yAx);
            foreach (var element in chartModel.Elements.Where(el => el is CartesianChartModel.Series))
            {
                foreach (var point in (element as CartesianChartModel.Series).Nodes)
                {
                    var conv = xValue ? xConv : yConv;
                    var value = xValue ? point.X : point.Y;
                    // The converter is asked for a string with the parameter "NoFormat", and that
                    // text is parsed back to a double under the current culture, so the converter
                    // must return something that parses as a number.
                    var convertedValue = conv?.Convert(value, typeof(string), "NoFormat",
                        Thread.CurrentThread.CurrentCulture);
                    // if != null use converted value else use value from model
                    if (conv != null)
                    {
                        maxValue = Math.Max(maxValue, Convert.ToDouble(convertedValue.ToString()));
                    }
                    else
                    {
                        maxValue = Math.Max(maxValue, value);
                    }
                }
            }

            return maxValue;
        }

        /// <summary>
        /// Mirrors ReadMaxValue with Math.Min and returns PositiveInfinity when no series has
        /// nodes.
        /// </summary>
        static double ReadMinValue(CartesianChartModel chartModel, bool xValue = true)
        {
            var minValue = double.PositiveInfinity;
            var axes = chartModel.Elements.OfType<CartesianChartModel.Axis>();
            var xAx = axes.Any() ? axes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XBottom || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XTop) : null;
            var yAx = axes.Any() ? axes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YLeft || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YRight) : null;
            var xConv = GetUnitConverter(xAx);
            var yConv = GetUnitConverter(yAx);
            foreach (var element in chartModel.Elements.Where(el => el is CartesianChartModel.Series))
            {
                foreach (var point in (element as CartesianChartModel.Series).Nodes)
                {
                    var conv = xValue ? xConv : yConv;
                    var value = xValue ? point.X : point.Y;
                    var convertedValue = conv?.Convert(value, typeof(string), "NoFormat",
                        Thread.CurrentThread.CurrentCulture);

                    // if != null use converted value else use value from model
                    if (conv != null)
                    {
                        minValue = Math.Min(minValue, Convert.ToDouble(convertedValue.ToString()));
                    }
                    else
                    {
                        minValue = Math.Min(minValue, value);
                    }
                }
            }

            return minValue;
        }
        
        private static IValueConverter GetUnitConverter(CartesianChartModel.Axis axis)
        {
            // Returns null, meaning no conversion, when the axis, its style or the converter name
            // is null or empty.
            if(string.IsNullOrEmpty(axis?.Style?.UnitConverter))
            {
                return null;
            }

            // The name is resolved as a type in the CI.Common.UnitConverters namespace of the
            // CI.Common assembly; an unknown name yields null instead of an exception.
            var type = Type.GetType($"CI.Common.UnitConverters.{axis.Style.UnitConverter}, CI.Common");
            if (type == null)
            {
                return null;
            }

            // A new instance is created on every lookup, and the type needs a parameterless
            // constructor; a type that does not implement IValueConverter becomes null, which
            // means no conversion.
            return Activator.CreateInstance(type) as IValueConverter;
        }

        /// <summary>
        /// Resolves the axes and converters again on every call, then converts X and Y
        /// independently, so either coordinate can stay unconverted when its axis has no converter.
        /// </summary>
        private static Point ConvertPoint(double x, double y, CartesianChartModel chartModel)
        {
            var axes = chartModel.Elements.OfType<CartesianChartModel.Axis>();
            var xAx = axes.Any() ? axes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XBottom || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XTop) : null;
            var yAx = axes.Any() ? axes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YLeft || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YRight) : null;
            var xConv = GetUnitConverter(xAx);
            var yConv = GetUnitConverter(yAx);

            // Uses the same string round trip as the extent scans, so points and axis extents stay
            // in the same units.
            var outX = xConv != null ? Convert.ToDouble(xConv.Convert(x, typeof(string), "NoFormat", Thread.CurrentThread.CurrentCulture).ToString()) : x;
            var outY = yConv != null ? Convert.ToDouble(yConv.Convert(y, typeof(string), "NoFormat", Thread.CurrentThread.CurrentCulture).ToString()) : y;

            var p = new Point(outX, outY);
            return p;
        }
    }
}
