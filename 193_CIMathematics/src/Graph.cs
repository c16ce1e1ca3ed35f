using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CI.Mathematics
{
	/// <summary>How the values along a graph axis are spaced.</summary>
	public enum AxisMeassureGraph
	{
		/// <summary>Evenly spaced (linear).</summary>
		None,

		/// <summary>Evenly spaced (linear).</summary>
		Linearly,

		/// <summary>Logarithmically spaced.</summary>
		Logarithmic,

		/// <summary>Evenly spaced strains.</summary>
		Strain,

		/// <summary>Evenly spaced times.</summary>
		Time,
	}

	/// <summary>A note made while reading a graph (for example a value taken beyond its curves).</summary>
	public class GraphMessageItem
	{
		public GraphMessageItem(string message)
		{
			Message = message;
		}

		public string Message { get; }

		public override string ToString()
		{
			return Message;
		}
	}

	/// <summary>
	/// A chart read off a drawing: each axis is calibrated by points (drawing unit, value), the
	/// curves are given in drawing units, and a curve may be tagged with the value of a parameter
	/// (one curve per concrete strength, for instance). Reading a value converts it to drawing
	/// units, reads the curve(s), and converts back.
	/// </summary>
	public class Graph
	{
		private readonly List<Point> xAxis;
		private readonly List<Point> yAxis;
		private readonly AxisMeassureGraph xMeasure;
		private readonly AxisMeassureGraph yMeasure;
		private readonly List<Tuple<List<Point>, double?>> curves = new List<Tuple<List<Point>, double?>>();

		public Graph(IEnumerable<Point> xAxis, AxisMeassureGraph xMeasure, IEnumerable<Point> yAxis, AxisMeassureGraph yMeasure)
		{
			this.xAxis = xAxis.OrderBy(p => p.X).ToList();
			this.yAxis = yAxis.OrderBy(p => p.X).ToList();
			this.xMeasure = xMeasure;
			this.yMeasure = yMeasure;
		}

		/// <summary>Adds a curve given in drawing units, tagged with the parameter value (or none).</summary>
		public void AddCurvature(List<Point> curve, double? parameter = null)
		{
			curves.Add(Tuple.Create(curve.OrderBy(p => p.X).ToList(), parameter));
		}

		/// <summary>The value of the (first) curve at x; null when x is beyond the curve.</summary>
		public double? GetValueFromGraph(double x, List<GraphMessageItem> messages)
		{
			if (curves.Count == 0)
			{
				messages.Add(new GraphMessageItem("The graph has no curve."));
				return null;
			}

			return Read(curves[0].Item1, x, messages);
		}

		/// <summary>
		/// The value at x for the parameter: read off the two curves whose parameters enclose it
		/// and interpolated between them; beyond the curves' parameters the nearest curve is read
		/// and a message added. Null when x is beyond a curve read.
		/// </summary>
		public double? GetValueFromGraph(double x, double parameter, List<GraphMessageItem> messages)
		{
			var tagged = curves.Where(c => c.Item2.HasValue).OrderBy(c => c.Item2.Value).ToList();
			if (tagged.Count == 0)
			{
				return GetValueFromGraph(x, messages);
			}

			if (parameter <= tagged[0].Item2.Value || parameter >= tagged[tagged.Count - 1].Item2.Value)
			{
				var nearest = parameter <= tagged[0].Item2.Value ? tagged[0] : tagged[tagged.Count - 1];
				if (System.Math.Abs(parameter - nearest.Item2.Value) > 1e-12 * System.Math.Max(1, System.Math.Abs(parameter)))
				{
					messages.Add(new GraphMessageItem(string.Format("The parameter {0} is beyond the curves of the graph; the curve of {1} is read.", parameter, nearest.Item2.Value)));
				}

				return Read(nearest.Item1, x, messages);
			}

			int i = tagged.FindIndex(c => c.Item2.Value >= parameter);
			var lower = tagged[i - 1];
			var upper = tagged[i];
			double? a = Read(lower.Item1, x, messages);
			double? b = Read(upper.Item1, x, messages);
			if (a == null || b == null)
			{
				return null;
			}

			double t = (parameter - lower.Item2.Value) / (upper.Item2.Value - lower.Item2.Value);
			return a.Value + t * (b.Value - a.Value);
		}

		private double? Read(List<Point> curve, double x, List<GraphMessageItem> messages)
		{
			double drawingX = ToDrawing(xAxis, xMeasure, x);
			if (curve.Count == 0 || drawingX < curve[0].X - 1e-9 || drawingX > curve[curve.Count - 1].X + 1e-9)
			{
				messages.Add(new GraphMessageItem(string.Format("The value {0} is beyond the curve of the graph.", x)));
				return null;
			}

			double drawingY = Interpolate(curve, drawingX);
			return ToValue(yAxis, yMeasure, drawingY);
		}

		private static double ToDrawing(List<Point> axis, AxisMeassureGraph measure, double value)
		{
			var pairs = axis.Select(p => new Point(Scale(measure, p.Y), p.X)).OrderBy(p => p.X).ToList();
			return Interpolate(pairs, Scale(measure, value));
		}

		private static double ToValue(List<Point> axis, AxisMeassureGraph measure, double drawing)
		{
			double scaled = Interpolate(axis.Select(p => new Point(p.X, Scale(measure, p.Y))).ToList(), drawing);
			return measure == AxisMeassureGraph.Logarithmic ? System.Math.Exp(scaled) : scaled;
		}

		private static double Scale(AxisMeassureGraph measure, double value)
		{
			return measure == AxisMeassureGraph.Logarithmic ? System.Math.Log(value) : value;
		}

		/// <summary>Piecewise linear through the points (sorted by X); straight on beyond the ends.</summary>
		private static double Interpolate(List<Point> points, double x)
		{
			if (points.Count == 1)
			{
				return points[0].Y;
			}

			int i = 1;
			while (i < points.Count - 1 && points[i].X < x)
			{
				i++;
			}

			Point a = points[i - 1], b = points[i];
			return b.X == a.X ? a.Y : a.Y + (x - a.X) * (b.Y - a.Y) / (b.X - a.X);
		}
	}
}
