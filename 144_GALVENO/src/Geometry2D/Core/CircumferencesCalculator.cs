using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Which boundary of a region a drying circumference is taken along.
	/// </summary>
	public enum DryingCircumference
	{
		/// <summary>The outline of the region.</summary>
		Outline,
	}

	/// <summary>
	/// Drying circumferences of the regions of a section: the part of a region's boundary exposed to
	/// drying, that is, not lying on the boundary of another region of the section (a joint between
	/// two components does not dry). Calculate takes all regions of the section first.
	/// </summary>
	public class CircumferencesCalculator
	{
		private const double Tolerance = 1e-9;

		private readonly List<Edge> edges = new List<Edge>();

		/// <summary>
		/// Takes the straight edges of the outlines and openings of all regions of the section.
		/// </summary>
		public void Calculate(IEnumerable<IRegion2D> regions)
		{
			edges.Clear();
			foreach (var region in regions.Where(r => r != null))
			{
				AddEdges(region, region.Outline);
				foreach (var opening in region.Openings)
				{
					AddEdges(region, opening);
				}
			}
		}

		/// <summary>
		/// Length of the region's boundary of the given kind that does not lie on the boundary of
		/// another region taken by Calculate. Arc segments count whole.
		/// </summary>
		public double GetRegionDryingCircumference(IRegion2D region, DryingCircumference kind)
		{
			if (region == null || region.Outline == null)
			{
				return 0.0;
			}

			double length = 0.0;
			Point start = region.Outline.StartPoint;
			foreach (var segment in region.Outline.Segments)
			{
				Point segmentStart = start;
				double segmentLength = segment.GetLength(ref segmentStart);
				if (segment is LineSegment2D)
				{
					segmentLength -= SharedLength(region, start, segment.EndPoint);
				}
				length += segmentLength;
				start = segment.EndPoint;
			}

			return length;
		}

		private void AddEdges(IRegion2D region, IPolyLine2D polyline)
		{
			if (polyline == null)
			{
				return;
			}

			Point start = polyline.StartPoint;
			foreach (var segment in polyline.Segments)
			{
				if (segment is LineSegment2D)
				{
					edges.Add(new Edge(region, start, segment.EndPoint));
				}
				start = segment.EndPoint;
			}
		}

		// Length of the edge a-b covered by straight edges of the other regions lying on its line.
		private double SharedLength(IRegion2D region, Point a, Point b)
		{
			Vector direction = b - a;
			double length = direction.Length;
			if (length < Tolerance)
			{
				return 0.0;
			}
			direction /= length;
			double tolerance = Math.Max(Tolerance, length * 1e-9);

			var covered = new List<Tuple<double, double>>();
			foreach (var edge in edges.Where(e => !ReferenceEquals(e.Region, region)))
			{
				if (Math.Abs(Vector.CrossProduct(direction, edge.Start - a)) > tolerance ||
					Math.Abs(Vector.CrossProduct(direction, edge.End - a)) > tolerance)
				{
					continue;
				}

				double t1 = Vector.Multiply(edge.Start - a, direction);
				double t2 = Vector.Multiply(edge.End - a, direction);
				double from = Math.Max(0.0, Math.Min(t1, t2));
				double to = Math.Min(length, Math.Max(t1, t2));
				if (to - from > tolerance)
				{
					covered.Add(Tuple.Create(from, to));
				}
			}

			// The covered intervals are merged, so that overlapping neighbours count once.
			double shared = 0.0;
			double reached = double.NegativeInfinity;
			foreach (var interval in covered.OrderBy(c => c.Item1))
			{
				double from = Math.Max(interval.Item1, reached);
				if (interval.Item2 > from)
				{
					shared += interval.Item2 - from;
					reached = interval.Item2;
				}
			}

			return Math.Min(shared, length);
		}

		private sealed class Edge
		{
			public Edge(IRegion2D region, Point start, Point end)
			{
				Region = region;
				Start = start;
				End = end;
			}

			public IRegion2D Region { get; }

			public Point Start { get; }

			public Point End { get; }
		}
	}
}
