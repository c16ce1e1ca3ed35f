// Stands in for the Telerik chart view (RadCartesianChart, its axes, series and annotations): the
// chart keeps its axes, series, annotations, zoom and pan offset; it draws nothing of its own.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Charting;

namespace Telerik.Charting
{
	public enum ChartAnnotationLabelLocation
	{
		Left,
		Right,
		Top,
		Bottom,
		Inside,
	}
}

namespace Telerik.Windows.Controls.ChartView
{
	public enum AxisVerticalLocation
	{
		Bottom,
		Top,
	}

	public enum AxisHorizontalLocation
	{
		Left,
		Right,
	}

	public class RadCartesianChart : Control
	{
		public RadCartesianChart()
		{
			Series = new ObservableCollection<CartesianSeries>();
			Annotations = new ObservableCollection<CartesianChartAnnotation>();
			Zoom = new Size(1, 1);
		}

		public CartesianAxis HorizontalAxis { get; set; }

		public CartesianAxis VerticalAxis { get; set; }

		public ObservableCollection<CartesianSeries> Series { get; }

		public ObservableCollection<CartesianChartAnnotation> Annotations { get; }

		public Size Zoom { get; set; }

		public Point PanOffset { get; set; }
	}

	public abstract class CartesianAxis : Control
	{
		public object Title { get; set; }

		public bool ShowLabels { get; set; } = true;

		public DataTemplate LabelTemplate { get; set; }

		public AxisVerticalLocation VerticalLocation { get; set; }

		public AxisHorizontalLocation HorizontalLocation { get; set; }
	}

	public abstract class NumericalAxis : CartesianAxis
	{
		public double Maximum { get; set; } = double.PositiveInfinity;

		public double Minimum { get; set; } = double.NegativeInfinity;
	}

	public class LinearAxis : NumericalAxis
	{
	}

	public abstract class DataPointBinding
	{
	}

	/// <summary>Reads a data point's value from the property of the given name.</summary>
	public class PropertyNameDataPointBinding : DataPointBinding
	{
		public string PropertyName { get; set; }
	}

	public abstract class CartesianSeries : Control
	{
		public Brush Stroke { get; set; }

		public double StrokeThickness { get; set; }

		public object DisplayName { get; set; }

		public IEnumerable ItemsSource { get; set; }
	}

	public class ScatterPointSeries : CartesianSeries
	{
		public DataPointBinding XValueBinding { get; set; }

		public DataPointBinding YValueBinding { get; set; }
	}

	public class ScatterLineSeries : ScatterPointSeries
	{
	}

	public class ScatterSplineSeries : ScatterLineSeries
	{
	}

	public abstract class CartesianChartAnnotation : Control
	{
		public bool ClipToPlotArea { get; set; } = true;
	}

	/// <summary>Content placed at a point of the plot area, given by its two axes' values.</summary>
	public class CartesianCustomAnnotation : CartesianChartAnnotation
	{
		public CartesianAxis HorizontalAxis { get; set; }

		public CartesianAxis VerticalAxis { get; set; }

		public object HorizontalValue { get; set; }

		public object VerticalValue { get; set; }

		public double HorizontalOffset { get; set; }

		public double VerticalOffset { get; set; }

		public object Content { get; set; }
	}

	public class ChartAnnotationLabelDefinition
	{
		public ChartAnnotationLabelLocation Location { get; set; }

		public HorizontalAlignment HorizontalAlignment { get; set; }

		public DataTemplate Template { get; set; }
	}

	/// <summary>A line across the plot area at a value of one axis, with its label.</summary>
	public class CartesianGridLineAnnotation : CartesianChartAnnotation
	{
		public CartesianAxis Axis { get; set; }

		public object Value { get; set; }

		public object Label { get; set; }

		public ChartAnnotationLabelDefinition LabelDefinition { get; set; }

		public Brush Stroke { get; set; }

		public double StrokeThickness { get; set; }
	}
}
