using System;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// Moves each edge of a polygon by its own distance, to the right of the edge's direction for
	/// a positive distance (outwards of a counter-clockwise polygon), and joins the moved edges at
	/// their intersections. Indexes gives for each vertex of a result the edge of the source it
	/// starts (its source vertex). With removeVanishedEdges an edge that the offset turns round
	/// (it gets shorter than nothing) is dropped with its vertex, and its neighbours are joined.
	/// </summary>
	public class PolygonOffset
	{
		private readonly List<Point> source;
		private readonly bool closed;
		private readonly bool removeVanishedEdges;

		public PolygonOffset(IPolygonReader polygon, bool closed, bool removeVanishedEdges)
		{
			source = new BoxListPoint(polygon).Value;
			this.closed = closed;
			this.removeVanishedEdges = removeVanishedEdges;
			Indexes = new List<List<int>>();
		}

		/// <summary>
		/// For each polygon of the last MakeOffset, the source vertex of each of its vertices.
		/// </summary>
		public List<List<int>> Indexes { get; private set; }

		/// <summary>
		/// The offset polygon; offsets[k] is the distance of the edge from vertex k to vertex k + 1.
		/// Empty when fewer than two edges are left.
		/// </summary>
		public IPolygonReader[] MakeOffset(double[] offsets)
		{
			Indexes = new List<List<int>>();
			var alive = new List<int>();
			for (int i = 0; i < source.Count; i++)
			{
				alive.Add(i);
			}

			int minimum = closed ? 3 : 2;
			while (alive.Count >= minimum)
			{
				List<Point> points = Join(alive, offsets);
				int vanished = removeVanishedEdges ? FindVanished(alive, points) : -1;
				if (vanished < 0)
				{
					Indexes.Add(new List<int>(alive));
					return new IPolygonReader[] { new BoxListPoint(points) };
				}

				alive.RemoveAt(vanished);
			}

			return new IPolygonReader[0];
		}

		/// <summary>
		/// The vertices where the moved edges meet; the free ends of an open polygon move with
		/// their edge.
		/// </summary>
		private List<Point> Join(List<int> alive, double[] offsets)
		{
			int n = alive.Count;
			var points = new List<Point>(n);
			for (int i = 0; i < n; i++)
			{
				bool hasPrevious = closed || i > 0;
				bool hasNext = closed || i < n - 1;
				int k = alive[i];
				if (!hasPrevious)
				{
					points.Add(Moved(k, alive[(i + 1) % n], offsets[k]).Item1);
					continue;
				}

				int prev = alive[(i - 1 + n) % n];
				if (!hasNext)
				{
					points.Add(Moved(prev, k, offsets[prev]).Item2);
					continue;
				}

				var a = Moved(prev, k, offsets[prev]);
				var b = Moved(k, alive[(i + 1) % n], offsets[k]);
				points.Add(Intersect(a.Item1, a.Item2, b.Item1, b.Item2));
			}

			return points;
		}

		/// <summary>The edge from vertex a to vertex b moved by the distance to its right.</summary>
		private Tuple<Point, Point> Moved(int a, int b, double distance)
		{
			Vector d = source[b] - source[a];
			if (d.Length > 0)
			{
				d.Normalize();
			}

			var right = new Vector(d.Y, -d.X) * distance;
			return Tuple.Create(source[a] + right, source[b] + right);
		}

		/// <summary>Where the lines through a1, a2 and through b1, b2 meet; a2 when they are parallel.</summary>
		private static Point Intersect(Point a1, Point a2, Point b1, Point b2)
		{
			Vector r = a2 - a1, s = b2 - b1;
			double cross = Vector.CrossProduct(r, s);
			if (Math.Abs(cross) < 1e-12)
			{
				return a2;
			}

			double t = Vector.CrossProduct(b1 - a1, s) / cross;
			return a1 + t * r;
		}

		/// <summary>The position in alive of the first edge whose moved copy runs backwards; -1 for none.</summary>
		private int FindVanished(List<int> alive, List<Point> points)
		{
			int n = alive.Count;
			int edges = closed ? n : n - 1;
			for (int i = 0; i < edges; i++)
			{
				int j = (i + 1) % n;
				Vector before = source[alive[j]] - source[alive[i]];
				Vector after = points[j] - points[i];
				if (Vector.Multiply(before, after) <= 0)
				{
					return i;
				}
			}

			return -1;
		}
	}
}
