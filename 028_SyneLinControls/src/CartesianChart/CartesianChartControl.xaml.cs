/*
 * Hosts a chart presenter's viewport and adds a right-click menu that exports the chart as a
 * bitmap, a semicolon-separated text file or a DXF drawing. The constructor puts the presenter's
 * viewport in the content area, keeps the presenter and a default-name callback, and wires the
 * menu's ItemClick to one handler. That handler branches on the clicked item's Tag. The CSV branch
 * walks the series in the presenter's model, the bitmap branch hands this control and a cleaned-up
 * name to a bitmap save dialog, and the DXF branch rebuilds the model in a separate DXF presenter
 * and saves it. Errors from the CSV and DXF file writes are caught and shown in an error dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows;
using Telerik.Windows.Controls;
using System.Windows.Data;
using System.Threading;
using SyneLin.Controls.CartesianChart.PresentationStrategy;
using PrideZa.Diagnostics;
using SyneLin.Controls.CartesianChart.Model;
using GALVENO.UI.Common;
using GALVENO.Common.Tools;

namespace SyneLin.Controls.CartesianChart
{   
    public partial class CartesianChartControl : UserControl
    {
        #region Fields
        /// <summary>
        /// May be null, in which case the bitmap export suggests the name "chart".
        /// </summary>
        private Func<string> myGetDefaultFileName;
        private SyneLin.Controls.CartesianChart.PresentationStrategy.ChartPresenterStrategy myChartPresenter;
        private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("SyneLin.Controls.CartesianChart.CartesianChartControl");

        #endregion

    
        #region Constructors
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="chartPresenter"></param>
        /// <param name="getDefaultFileName"></param>
        public CartesianChartControl(ChartPresenterStrategy chartPresenter, Func<string> getDefaultFileName)
        {
            // Must run first, because myContent is created by the XAML and is null until then.
            InitializeComponent();

            // Set viewport from chart presenter
            this.myContent.Content = chartPresenter.GetViewport();

            this.myGetDefaultFileName = getDefaultFileName;
            this.myChartPresenter = chartPresenter;

            #region Create context menu
            // The menu is attached to the whole control, so a right-click anywhere on it opens the
            // menu, and one ItemClick handler serves all three entries.
            RadContextMenu radContextMenu = this.CreateContextMenu();
            RadContextMenu.SetContextMenu(this, radContextMenu);
            radContextMenu.ItemClick += new Telerik.Windows.RadRoutedEventHandler(HandleMenuItemClick);
            #endregion
        }
        #endregion

        /// <summary>
        /// Creates context menu using XAML string
        /// </summary>
        /// <returns></returns>
        private RadContextMenu CreateContextMenu()
        {
            // build up the menu
            var xaml = new StringBuilder();
            xaml.Append("<telerik:RadContextMenu ");
            xaml.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
            xaml.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
            xaml.Append("xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'> ");
            xaml.Append("<telerik:RadContextMenu.Items>");
            // Each Tag written here must match the string HandleMenuItemClick compares against, or
            // clicking the item does nothing. Resource texts go unescaped into single-quoted
            // attributes, so they must not contain an apostrophe or markup characters.
            xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Bitmap' />", Properties.Resources.ExportBitmap);
            xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Csv' />", Properties.Resources.ExportCSV);
            xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Dxf' />", Properties.Resources.ExportDXF);
            xaml.Append("</telerik:RadContextMenu.Items>");
            xaml.Append("</telerik:RadContextMenu>");

            // create the menu
            return (RadContextMenu)XamlReader.Parse(xaml.ToString());
        }

        #region HandleMenuItemClick

        /// <summary>
        /// Called when menu item is clicked
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">contains data related to this event</param>
        private void HandleMenuItemClick(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // When we export into Csv file
            string tag = Convert.ToString((e.OriginalSource as FrameworkElement).Tag);
            if (tag == "Csv")
            {
                ideaLogger.LogTrace("Export as CSV");

                StringBuilder builder = new StringBuilder(5000);

                // Only the first X axis and the first Y axis in Elements order are used. With no
                // axes, both are null and the values are written unconverted.
                var allAxes = myChartPresenter.Model.Elements.OfType<CartesianChartModel.Axis>();
                var xAxis = allAxes.Any() ? allAxes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XBottom || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.XTop) : null;
                var yAxis = !allAxes.Any() ? null : allAxes.FirstOrDefault(a => a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YLeft || a.AxisIndentification == CartesianChartModel.Axis.AxisIdent.YRight);

                // A null converter, whether from a missing axis or no converter name, makes the
                // point loop below fall back to plain ToString().
                IValueConverter xConverter = GetUnitConverter(xAxis);
                IValueConverter yConverter = GetUnitConverter(yAxis);

                // iterate thru all chart series
                foreach (CartesianChartModel.Series serie in myChartPresenter.Model.Elements.OfType<CartesianChartModel.Series>())
                {                    
                    string seriesName = serie.LegendCaption;
                    var items = serie.Nodes;

                    // A series with null Nodes writes only the blank separator line below. For a
                    // series captioned A with points (1, 2) and (3, 4) and no converters, the
                    // block is "A;;", then "x;y;", then "1;2;" and "3;4;", each on its own line,
                    // followed by an empty line.
                    if (items != null)
                    {
                        // add header with series name
                        builder.AppendFormat("{0};;", seriesName);
                        builder.AppendLine();

                        builder.AppendLine("x;y;");

                        // iterate thru all visible chart series items
                        foreach (XYChartPoint item in items)
                        {
                            // Null points are skipped. A converter gets the raw coordinate and the
                            // current culture, and its result is written through ToString().
                            if (item != null)
                            {
                                var x = (xConverter != null) ? xConverter.Convert(item.X, typeof(string), null, Thread.CurrentThread.CurrentCulture).ToString() : item.X.ToString();
                                var y = (yConverter != null) ? yConverter.Convert(item.Y, typeof(string), null, Thread.CurrentThread.CurrentCulture).ToString() : item.Y.ToString();

                                builder.AppendFormat("{0};{1};", x, y);
                                builder.AppendLine();
                            }
                        }
                    }
                    builder.AppendLine();
                }

                // The whole text is built before the dialog opens, and a null or empty name writes
                // nothing.
                string fileName = FileDialogHelper.SaveFile("CSV files (*.csv)|*.csv|All files (*.*)|*.*", "Save CSV");

                if (!string.IsNullOrEmpty(fileName))
                    try
                    {
                        // Write errors are shown to the user instead of being propagated out of
                        // the click handler.
                        File.WriteAllText(fileName, builder.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageDialog.Error(ex.Message);
                    }
            }

            if (tag == "Bitmap")
            {
                ideaLogger.LogTrace("Export as bitmap");
                // This fallback is used as is, while a name from the callback is sanitized below.
                string fileName = "chart";
                if (myGetDefaultFileName != null)
                {
                    fileName = myGetDefaultFileName();
                    // Each listed character becomes an underscore, so "Beam 1/2: A" becomes "Beam
                    // 1_2_ A".
                    foreach (var ch in "|\\?*<\":>+[]/\'".ToCharArray())
                    {
                        fileName = fileName.Replace(ch, '_');
                    }
                }
                GALVENO.ControlLibraryWpf.WpfBitmapFactory.DlgBitmapFile(this, fileName);
            }

            if (tag == "Dxf")
            {
                ideaLogger.LogTrace("Export as DXF");
                this.SaveInDxf();
            }
        }

        private static IValueConverter GetUnitConverter(CartesianChartModel.Axis axis)
        {
            // A null axis, a null Style or an empty UnitConverter name all give null, which means
            // no conversion.
            if (string.IsNullOrEmpty(axis?.Style?.UnitConverter))
            {
                return null;
            }
            // The name is resolved in the CI.Common assembly under CI.Common.UnitConverters, so a
            // UnitConverter of Foo looks up "CI.Common.UnitConverters.Foo, CI.Common". A type that
            // can't be found gives null.
            Type converterType = System.Type.GetType("CI.Common.UnitConverters." + axis.Style.UnitConverter + ", CI.Common");
            if (converterType == null)
                return null;

            // The type needs a public parameterless constructor. A type that isn't an
            // IValueConverter gives null through the as cast, and each export creates a new
            // instance.
            return Activator.CreateInstance(converterType) as IValueConverter;
        }

        private void SaveInDxf()
        {
            // Builds a separate DXF rendering of the same model, independent of the on-screen
            // viewport, before asking for a file name.
            DxfChartPresenter dxfPresenter = new DxfChartPresenter();
            dxfPresenter.CreateChart(myChartPresenter.Model);
            var fileName = FileDialogHelper.SaveFile("DXF files (*.dxf)|*.dxf|All files (*.*)|*.*", "Save DXF");

            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    dxfPresenter.Save(fileName);
                }
                catch (Exception ex)
                {
                    // Save failures are both logged at debug level and shown to the user.
                    ideaLogger.LogDebug(ex.Message);
                    MessageDialog.Error(ex.Message);
                }
            }
        }

        #endregion

    }




}
