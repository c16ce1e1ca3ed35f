using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ClipperLib;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Boolean operations (intersection, difference, union) on 2D regions and polylines: arcs
	/// are split into straight pieces of at most the discretization angle, coordinates are
	/// multiplied by the scale into integers for the clipping, and results come back as regions
	/// (an open subject polyline comes back as a region with that open outline).
	/// </summary>
	public class ClipperController
	{
		private readonly double arcDiscretizationAngle;
		private readonly double scale;
		private readonly Clipper clipper = new Clipper();

		public ClipperController()
			: this(5, 1e8, false)
		{
		}

		public ClipperController(double arcDiscretizationAngle, double scale, bool debug)
		{
			this.arcDiscretizationAngle = arcDiscretizationAngle;
			this.scale = scale;
			Debug = debug;
			SubjectFillType = PolyFillType.pftEvenOdd;
			ClipFillType = PolyFillType.pftEvenOdd;
			Result = new List<IRegion2D>();
		}

		/// <summary>Kept for the callers that set it; nothing extra is written.</summary>
		public bool Debug { get; set; }

		public PolyFillType SubjectFillType { get; set; }

		public PolyFillType ClipFillType { get; set; }

		/// <summary>The regions of the last operation.</summary>
		public IList<IRegion2D> Result { get; private set; }

		/// <summary>Adds the outline and openings of the region as closed paths.</summary>
		public void Add(IRegion2D region, PolyType polyType)
		{
			Add(region.Outline, polyType, true);
			foreach (var opening in region.Openings)
			{
				Add(opening, polyType, true);
			}
		}

		/// <summary>Adds a polyline: a closed one as a closed path, an open one as an open subject.</summary>
		public void Add(IPolyLine2D polyline, PolyType polyType)
		{
			Add(polyline, polyType, polyline.IsClosed);
		}

		public void Add(IPolygon2D polygon, PolyType polyType)
		{
			clipper.AddPath(polygon.Select(ToInt).ToList(), polyType, true);
		}

		public void AddRegion2D(IRegion2D region, PolyType polyType)
		{
			Add(region, polyType);
		}

		public void Clear()
		{
			clipper.Clear();
			Result = new List<IRegion2D>();
		}

		/// <summary>Runs the operation on the paths added; the regions are also kept in Result.</summary>
		public IEnumerable<IRegion2D> Execute(ClipType clipType)
		{
			var tree = new PolyTree();
			clipper.Execute(clipType, tree, SubjectFillType, ClipFillType);
			var result = new List<IRegion2D>();
			Collect(tree, result);
			Result = result;
			return result;
		}

		public IEnumerable<IRegion2D> Intersection()
		{
			return Execute(ClipType.ctIntersection);
		}

		public IEnumerable<IRegion2D> Difference()
		{
			return Execute(ClipType.ctDifference);
		}

		public IEnumerable<IRegion2D> Union()
		{
			return Execute(ClipType.ctUnion);
		}

		/// <summary>The intersection of two regions, kept in Result (the paths added before are dropped).</summary>
		public void Intersection(IRegion2D subject, IRegion2D clip)
		{
			Clear();
			Add(subject, PolyType.ptSubject);
			Add(clip, PolyType.ptClip);
			Execute(ClipType.ctIntersection);
		}

		private void Add(IPolyLine2D polyline, PolyType polyType, bool closed)
		{
			if (polyline == null)
			{
				return;
			}

			var points = GeomTools2D.Discretize(polyline, new GeomTools2D.DiscretizationParam { Angle = arcDiscretizationAngle });
			if (closed && points.Count > 1 && points[0] == points[points.Count - 1])
			{
				points.RemoveAt(points.Count - 1);
			}

			clipper.AddPath(points.Select(ToInt).ToList(), polyType, closed);
		}

		private void Collect(PolyNode node, List<IRegion2D> result)
		{
			foreach (var child in node.Childs)
			{
				if (child.IsOpen)
				{
					result.Add(new Region2D(ToPolyLine(child.Contour, false)));
					continue;
				}

				if (child.IsHole)
				{
					Collect(child, result);
					continue;
				}

				var region = new Region2D(ToPolyLine(child.Contour, true));
				foreach (var hole in child.Childs)
				{
					region.Openings.Add(ToPolyLine(hole.Contour, true));
					Collect(hole, result);
				}

				result.Add(region);
			}
		}

		private IntPoint ToInt(Point p)
		{
			return new IntPoint(p.X * scale, p.Y * scale);
		}

		private PolyLine2D ToPolyLine(List<IntPoint> contour, bool closed)
		{
			var polyline = new PolyLine2D(contour.Count);
			if (contour.Count == 0)
			{
				return polyline;
			}

			polyline.StartPoint = new Point(contour[0].X / scale, contour[0].Y / scale);
			for (int i = 1; i < contour.Count; i++)
			{
				polyline.Segments.Add(new LineSegment2D(new Point(contour[i].X / scale, contour[i].Y / scale)));
			}

			if (closed)
			{
				polyline.Segments.Add(new LineSegment2D(polyline.StartPoint));
			}

			return polyline;
		}
	}
}
