/*
 * Collects chart elements into one CartesianChartModel that presenters later draw or export. Each
 * Add method wraps its arguments in a new series, annotation, title, axis or legend element and
 * appends it to the model's Elements, so the elements keep the order of the calls. Model returns
 * that same instance at any time, so elements added after reading it still end up in it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using SyneLin.Controls.CartesianChart.Model;
using SyneLin.Controls.CartesianChart.PresentationStrategy;
using PrideZa.Diagnostics;

namespace SyneLin.Controls.CartesianChart
{
	/// <summary>
	/// Methods to compile the structure of the cartesian chart.
	/// </summary>
	public class CartesianChartModelBuilder
	{
		/// <summary>
		/// Title becomes the LegendCaption, which the CSV export writes as the header line of the
		/// series.
		/// </summary>
		public void AddSplineSeries(IEnumerable<IChartPoint> series, SyneLin.Controls.CartesianChart.Model.SeriesSetting style, string Title)
		{
			var chartSerie = new CartesianChartModel.Series()
			{ 
				LegendCaption = Title,
				Nodes = series,
				Style = style
			};
			model.Elements.Add(chartSerie);
		}

		/// <summary>
		/// Sets only Yvalue. The vertical variant sets only Xvalue and the point variant sets both,
		/// so the three annotation kinds differ only in which coordinates are set.
		/// </summary>
		public void AddHorizontalLineAnnotation(string text, double yCoordinate, AnnotationSetting style)
		{
			var annotation = new CartesianChartModel.Annotation()
			{
				Text = text,
				Yvalue = yCoordinate,
				Style = style
			};
			model.Elements.Add(annotation);
		}

		public void AddVerticalLineAnnotation(string text, double xCoordinate, AnnotationSetting style)
		{
			var annotation = new CartesianChartModel.Annotation()
			{
				Text = text,
				Xvalue = xCoordinate,
				Style = style
			};
			model.Elements.Add(annotation);
		}

		public void AddPointAnnotation(string text, double xCoordinate, double yCoordinate, AnnotationSetting style)
		{
			var annotation = new CartesianChartModel.Annotation()
			{
				Text = text,
				Xvalue = xCoordinate,
				Yvalue = yCoordinate,
				Style = style
			};
			model.Elements.Add(annotation);
		}

		public void AddChartTitle(string text, TitleSetting style)
		{
			var chartTitle = new CartesianChartModel.ChartTitle()
			{
				Title = text,
				Style = style
			};
			model.Elements.Add(chartTitle);
		}

		/// <summary>
		/// Any alignment other than Bottom, Center and Stretch included, gives XTop. The CSV export
		/// reads the first X axis in Elements order, so when both an XBottom and an XTop axis are
		/// added, the one added first supplies the unit converter.
		/// </summary>
		public void AddXAxis(string text, SyneLin.Controls.CartesianChart.Model.AxisSetting style, VerticalAlignment alignment, bool showLabels = true)
		{
			var xAxis = new CartesianChartModel.Axis()
			{
				Title = text,
				AxisIndentification = alignment == VerticalAlignment.Bottom ? CartesianChartModel.Axis.AxisIdent.XBottom : CartesianChartModel.Axis.AxisIdent.XTop,
				Style = style,
				ShowLabels = showLabels
			};
			model.Elements.Add(xAxis);
		}

		/// <summary>
		/// Any alignment other than Left, Center and Stretch included, gives YRight. As with X
		/// axes, the CSV export reads the first Y axis added.
		/// </summary>
		public void AddYAxis(string text, SyneLin.Controls.CartesianChart.Model.AxisSetting style, System.Windows.HorizontalAlignment alignment, bool showLabels = true)
		{
			var xAxis = new CartesianChartModel.Axis()
			{
				Title = text,
				AxisIndentification = alignment == System.Windows.HorizontalAlignment.Left ? CartesianChartModel.Axis.AxisIdent.YLeft : CartesianChartModel.Axis.AxisIdent.YRight,
				Style = style,
				ShowLabels = showLabels
			};
			model.Elements.Add(xAxis);
		}

		public void AddLegend()
		{
			var legend = new CartesianChartModel.Legend();
			model.Elements.Add(legend);
		}

		public CartesianChartModel Model
		{
			get
			{
				return model;
			}
		}

		/// <summary>
		/// Created once per builder, and nothing here resets it, so one builder yields one chart
		/// model.
		/// </summary>
		CartesianChartModel model = new CartesianChartModel();
	}
}
