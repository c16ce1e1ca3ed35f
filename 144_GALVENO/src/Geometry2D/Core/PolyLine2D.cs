using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D polyline: a start point and segments, each ending where the next begins.
	/// </summary>
	public interface IPolyLine2D
	{
		int Id { get; set; }

		Point StartPoint { get; set; }

		IList<ISegment2D> Segments { get; }

		/// <summary>True when the last segment ends at the start point.</summary>
		bool IsClosed { get; }

		/// <summary>Length of all segments.</summary>
		double Length { get; }

		/// <summary>Bounding box of all segments.</summary>
		Rect Bounds { get; }

		/// <summary>Adds a straight segment back to the start point unless the polyline is closed.</summary>
		void Close();
	}

	public class PolyLine2D : IPolyLine2D
	{
		private readonly List<ISegment2D> segments;

		public PolyLine2D()
		{
			segments = new List<ISegment2D>();
		}

		public PolyLine2D(int capacity)
		{
			segments = new List<ISegment2D>(capacity);
		}

		public PolyLine2D(Point startPoint)
			: this()
		{
			StartPoint = startPoint;
		}

		/// <summary>Deep copy.</summary>
		public PolyLine2D(IPolyLine2D source)
			: this(source.Segments.Count)
		{
			Id = source.Id;
			StartPoint = source.StartPoint;
			foreach (var segment in source.Segments)
			{
				var arc = segment as CircularArcSegment2D;
				segments.Add(arc != null ? (ISegment2D)new CircularArcSegment2D(arc.EndPoint, arc.Point) : new LineSegment2D(segment.EndPoint));
			}
		}

		/// <summary>A closed polyline of straight segments through the polygon's points.</summary>
		public PolyLine2D(IPolygon2D polygon)
			: this(polygon.Count)
		{
			if (polygon.Count == 0)
			{
				return;
			}

			StartPoint = polygon[0];
			for (int i = 1; i < polygon.Count; i++)
			{
				segments.Add(new LineSegment2D(polygon[i]));
			}

			if (polygon[polygon.Count - 1] != polygon[0])
			{
				segments.Add(new LineSegment2D(polygon[0]));
			}
		}

		public int Id { get; set; }

		public Point StartPoint { get; set; }

		public IList<ISegment2D> Segments
		{
			get { return segments; }
		}

		public bool IsClosed
		{
			get
			{
				return segments.Count > 0 && (segments[segments.Count - 1].EndPoint - StartPoint).Length <= 1e-10;
			}
		}

		public double Length
		{
			get
			{
				double length = 0;
				Point start = StartPoint;
				foreach (var segment in segments)
				{
					length += segment.GetLength(ref start);
					start = segment.EndPoint;
				}

				return length;
			}
		}

		public Rect Bounds
		{
			get
			{
				var rect = new Rect(StartPoint, StartPoint);
				Point start = StartPoint;
				foreach (var segment in segments)
				{
					rect.Union(segment.GetBounds(ref start));
					start = segment.EndPoint;
				}

				return rect;
			}
		}

		/// <summary>Adds a straight segment back to the start point unless the polyline is closed.</summary>
		public void Close()
		{
			if (!IsClosed)
			{
				segments.Add(new LineSegment2D(StartPoint));
			}
		}
	}
}
