/*
 * A WPF user control that hosts a Telerik cartesian chart, its top and bottom title text blocks
 * and a legend host, and hands them to a presenter through internal properties. The mouse wheel
 * zooms around the cursor, and a left-button drag pans the plot by changing PanOffset. The only
 * state kept between mouse events is the drag anchor, previousMousePosition. When the process was
 * started with an "export-chart" argument, a context menu parsed from XAML text lets the user save
 * the series as semicolon-separated CSV or save the control as a PNG.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using GALVENO;
using GALVENO.Common;
using GALVENO.Common.Tools;
using GALVENO.UI.Common;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace SyneLin.Controls.CartesianChart.PresentationStrategy
{
    /// <summary>
    /// Interaction logic for RadChartViewControl.xaml
    /// </summary>
    public partial class RadChartViewCtrl : UserControl
    {
        #region Fields

        /// <summary>
        /// Cached plot-area border that the PlotAreaBorder property looks up lazily; zoom maths
        /// measures against it.
        /// </summary>
        private Border plotAreaBorder;

        /// <summary>
        /// Anchor of the current drag in chart coordinates; it holds a value only between
        /// left-button down and up.
        /// </summary>
        private Point? previousMousePosition;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadChartViewCtrl"/> class.
        /// </summary>
        public RadChartViewCtrl()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so that the menu is attached to a fully built
            // control.
            this.InitializeContextMenu();
        }

        private void InitializeContextMenu()
        {
            // Skip(1) drops the executable path, so only real arguments are checked, and each must
            // equal "export-chart" exactly.
            if (Environment.GetCommandLineArgs().Skip(1).Contains("export-chart"))
            {
                var mainContextMenu = this.CreateContextMenu();
                RadContextMenu.SetContextMenu(this, mainContextMenu);
                mainContextMenu.ItemClick += this.HandleMenuItemClick;
            }
        }

        #endregion

        #region Control access properites

        internal RadCartesianChart Chart => this.myChart;

        internal CartesianAxis HorizontalAxis => this.horizontalAxis;

        internal CartesianAxis VerticalAxis => this.verticalAxis;

        internal TextBlock TopChartTitle => this.topChartTitle;

        internal TextBlock BottomChartTitle => this.bottomChartTitle;

        internal ContentControl LegendContent => this.rightSideLegend;

        #endregion

        #region Event handlers

        [SuppressMessage(
            "Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "Temporary object is not disposed because .NET platform keeps it in the memory need for evaluation of modified event")]
        private void HandlePreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel up multiplies the zoom by 1.1, and wheel down divides it by 1.5 but never
            // below 1. For example, a zoom of 2 zooms out to about 1.33, and a zoom of 1.2 would
            // give 0.8 and is clamped to 1.
            var co_zoomFactor = 1.5;
            var newZoom = new Size(1, 1);
            if (e.Delta > 0)
            {
                newZoom.Width = this.myChart.Zoom.Width * 1.1;
                newZoom.Height = this.myChart.Zoom.Height * 1.1;
            }
            else
            {
                var tmp = this.myChart.Zoom.Width / co_zoomFactor;
                newZoom.Width = Math.Max(1, tmp);

                tmp = this.myChart.Zoom.Height / co_zoomFactor;
                newZoom.Height = Math.Max(1, tmp);
            }

            // Relative cursor position inside the zoomed content, measured before the zoom
            // changes; this is what keeps the point under the cursor fixed.
            var currentWidth = this.PlotAreaBorder.ActualWidth * this.myChart.Zoom.Width;
            var currentHeight = this.PlotAreaBorder.ActualHeight * this.myChart.Zoom.Height;
            var mousePoint = e.GetPosition(this.PlotAreaBorder);
            var relativeX = (mousePoint.X - this.myChart.PanOffset.X) / currentWidth;
            var relativeY = (mousePoint.Y - this.myChart.PanOffset.Y) / currentHeight;

            this.myChart.Zoom = newZoom;

            var newWidth = this.PlotAreaBorder.ActualWidth * newZoom.Width;
            var newHeight = this.PlotAreaBorder.ActualHeight * newZoom.Height;
            // Rescales the relative point to the new size. With a width of 100, zoom 1, pan 0 and
            // the mouse at X=50, relativeX is 0.5. After zooming to 1.1 the new width is 110, so
            // panOffsetX is 55-50=5 and PanOffset.X becomes -5.
            var panOffsetX = (relativeX * newWidth) - mousePoint.X;
            var panOffsetY = (relativeY * newHeight) - mousePoint.Y;
            this.myChart.PanOffset = new Point(-panOffsetX, -panOffsetY);
        }

        /// <summary>
        /// Finds the named border in the visual tree and caches it; while it is not found, the
        /// lookup is repeated on each access.
        /// </summary>
        private Border PlotAreaBorder => this.plotAreaBorder ??
                                         (this.plotAreaBorder = this.ChildrenOfType<Border>()
                                                                    .FirstOrDefault(b => b.Name == "plotAreaDecoration"));

        private void HandleMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.previousMousePosition = e.GetPosition(this.myChart);
            // Capturing the mouse keeps move and up events coming to the chart even when the
            // pointer leaves it during a drag.
            Mouse.Capture(this.myChart);
        }

        private void HandleMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.previousMousePosition = null;
            // Ends the drag and releases the capture, so later moves no longer pan.
            Mouse.Capture(null);
        }

        private void HandleMouseMove(object sender, MouseEventArgs e)
        {
            if (this.previousMousePosition.HasValue)
            {
                var currentPoint = e.GetPosition(this.myChart);
                // Pan delta since the last move. Moving from X=100 to X=90 gives an offsetX of 10,
                // so PanOffset.X drops by 10 and the content follows the mouse left.
                var offsetX = this.previousMousePosition.Value.X - currentPoint.X;
                var offsetY = this.previousMousePosition.Value.Y - currentPoint.Y;
                this.myChart.PanOffset = new Point(
                    this.myChart.PanOffset.X - offsetX,
                    this.myChart.PanOffset.Y - offsetY);
                // Moving the anchor forward makes each move apply only its own increment, not the
                // total distance from the press.
                this.previousMousePosition = currentPoint;
            }
        }

        #endregion

        #region Context menu creation and handling

        /// <summary>
        /// The Tag of each item, "Bitmap" or "Csv", is what HandleMenuItemClick switches on.
        /// </summary>
        private RadContextMenu CreateContextMenu()
        {
            var contextMenu = new StringBuilder();
            contextMenu.Append("<telerik:RadContextMenu ");
            contextMenu.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            contextMenu.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
            contextMenu.Append("xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'> ");
            contextMenu.Append("<telerik:RadContextMenu.Items>");

            contextMenu.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Bitmap' />", "To Bitmap");

            contextMenu.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Csv' />", "_Export to CSV");

            contextMenu.Append("</telerik:RadContextMenu.Items>");
            contextMenu.Append("</telerik:RadContextMenu>");
            var menu = (RadContextMenu)XamlReader.Parse(contextMenu.ToString());
            return menu;
        }

        private void HandleMenuItemClick(object sender, RadRoutedEventArgs e)
        {
            // The clicked item is identified by its Tag; an item whose Tag is neither "Csv" nor
            // "Bitmap" does nothing.
            var tag = Convert.ToString((e.OriginalSource as FrameworkElement).Tag);
            if (tag == "Csv")
            {
                var sb = new StringBuilder(5000);

                // For each series the output is a "name;;" line, an "x;y;" header and one "X;Y;"
                // line per point, followed by a blank line. A series whose ItemsSource is not a
                // sequence of IChartPoint adds only the blank line.
                foreach (CartesianSeries item in this.Chart.Series)
                {
                    var series = item as CartesianSeries;
                    var name = series.DisplayName;
                    var items = series.ItemsSource as System.Collections.Generic.IEnumerable<Model.IChartPoint>;
                    if (items != null)
                    {
                        sb.AppendFormat("{0};;", name);
                        sb.AppendLine();
                        sb.AppendLine("x;y;");
                        foreach (Model.XYChartPoint point in items)
                        {
                            // Null entries are skipped, so they produce no row.
                            if (point != null)
                            {
                                sb.AppendFormat("{0};{1};", point.X, point.Y);
                                sb.AppendLine();
                            }
                        }
                    }

                    sb.AppendLine();
                }

                var filename = FileDialogHelper.SaveFile("CSV files (*.csv)|*.csv|All files (*.*)|*.*", "Save CSV", "");
                // An empty or null filename means no path was chosen, and then nothing is written.
                if (!string.IsNullOrEmpty(filename))
                {
                    File.WriteAllText(filename, sb.ToString());
                }
            }
            else if (tag == "Bitmap")
            {
                var filename = FileDialogHelper.SaveFile("PNG files (*.png)|*.png|All files (*.*)|*.*", "Save PNG", "");
                if (!string.IsNullOrEmpty(filename))
                {
                    // Renders this whole control, including the titles and legend, to the chosen
                    // PNG path.
                    GALVENO.ControlLibraryWpf.WpfBitmapFactory.DlgBitmapFile(this, filename);
                }
            }
        }

        #endregion

    }
}
