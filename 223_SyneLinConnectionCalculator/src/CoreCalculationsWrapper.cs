using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>
	/// Area calculations of the anchorage inside a rectangle of the concrete block (right, top,
	/// left, bottom in the plane of the anchors): coordinates closer than the tolerance are taken
	/// as one.
	/// </summary>
	public sealed class CoreCalculationsWrapper : IDisposable
	{
		private readonly double right;
		private readonly double top;
		private readonly double left;
		private readonly double bottom;
		private readonly double tolerance;

		public CoreCalculationsWrapper(double right, double top, double left, double bottom, double tolerance)
		{
			this.right = right;
			this.top = top;
			this.left = left;
			this.bottom = bottom;
			this.tolerance = tolerance;
		}

		/// <summary>
		/// The projected area of the tension breakout cones of the anchors: the union of the squares
		/// of half side coneRadius about each anchor, cut by the rectangle.
		/// </summary>
		public double CalculateTensionBreakOutArea(double[] xCoords, double[] yCoords, double coneRadius)
		{
			int count = Math.Min(xCoords.Length, yCoords.Length);
			var squares = new List<(double x1, double y1, double x2, double y2)>();
			for (int i = 0; i < count; i++)
			{
				double x1 = Math.Max(left, xCoords[i] - coneRadius), x2 = Math.Min(right, xCoords[i] + coneRadius);
				double y1 = Math.Max(bottom, yCoords[i] - coneRadius), y2 = Math.Min(top, yCoords[i] + coneRadius);
				if (x2 - x1 > tolerance && y2 - y1 > tolerance)
				{
					squares.Add((x1, y1, x2, y2));
				}
			}

			// The edges of the squares split the plane into cells; a cell inside any square counts whole.
			var xs = Edges(squares.SelectMany(s => new[] { s.x1, s.x2 }));
			var ys = Edges(squares.SelectMany(s => new[] { s.y1, s.y2 }));
			double area = 0;
			for (int i = 0; i + 1 < xs.Count; i++)
			{
				double cx = 0.5 * (xs[i] + xs[i + 1]);
				for (int j = 0; j + 1 < ys.Count; j++)
				{
					double cy = 0.5 * (ys[j] + ys[j + 1]);
					if (squares.Any(s => cx > s.x1 && cx < s.x2 && cy > s.y1 && cy < s.y2))
					{
						area += (xs[i + 1] - xs[i]) * (ys[j + 1] - ys[j]);
					}
				}
			}

			return area;
		}

		private List<double> Edges(IEnumerable<double> values)
		{
			var edges = new List<double>();
			foreach (var value in values.OrderBy(v => v))
			{
				if (edges.Count == 0 || value - edges[edges.Count - 1] > tolerance)
				{
					edges.Add(value);
				}
			}

			return edges;
		}

		public void Dispose()
		{
		}
	}
}
