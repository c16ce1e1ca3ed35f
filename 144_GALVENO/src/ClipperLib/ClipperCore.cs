using System;
using System.Collections.Generic;
using C2 = Clipper2Lib;

namespace ClipperLib
{
	// The public part of the polygon clipping library that the truncated files beside this one
	// belong to. Clipping and offsetting are done by the Clipper2 package; the classes here keep
	// the older interface (integer points, subject and clip paths, fill types, poly trees).

	/// <summary>A point with integer coordinates (coordinates are scaled before clipping).</summary>
	public struct IntPoint : IEquatable<IntPoint>
	{
		public long X;
		public long Y;

		public IntPoint(long x, long y)
		{
			X = x;
			Y = y;
		}

		public IntPoint(double x, double y)
		{
			X = (long)Math.Round(x);
			Y = (long)Math.Round(y);
		}

		public static bool operator ==(IntPoint a, IntPoint b)
		{
			return a.X == b.X && a.Y == b.Y;
		}

		public static bool operator !=(IntPoint a, IntPoint b)
		{
			return !(a == b);
		}

		public bool Equals(IntPoint other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is IntPoint && this == (IntPoint)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() * 31);
		}
	}

	/// <summary>
	/// An edge record of the sweep that the older implementation ran itself; the sweep is now
	/// Clipper2's, so no edges are made.
	/// </summary>
	internal class TEdge
	{
	}

	/// <summary>
	/// A contour of a clipping result with the contours nested in it (holes in an outer contour,
	/// outer contours in a hole).
	/// </summary>
	public class PolyNode
	{
		internal PolyNode m_Parent;
		internal List<IntPoint> m_polygon = new List<IntPoint>();
		internal List<PolyNode> m_Childs = new List<PolyNode>();
		internal bool m_IsOpen;

		public int ChildCount
		{
			get { return m_Childs.Count; }
		}

		public List<IntPoint> Contour
		{
			get { return m_polygon; }
		}

		public List<PolyNode> Childs
		{
			get { return m_Childs; }
		}

		public PolyNode Parent
		{
			get { return m_Parent; }
		}

		/// <summary>True for a hole: the nesting depth below the root is even.</summary>
		public bool IsHole
		{
			get
			{
				bool result = true;
				for (var node = m_Parent; node != null; node = node.m_Parent)
				{
					result = !result;
				}

				return result;
			}
		}

		public bool IsOpen
		{
			get { return m_IsOpen; }
		}
	}

	/// <summary>
	/// Boolean operations on polygons: add subject and clip paths, then Execute.
	/// </summary>
	public class Clipper
	{
		private readonly C2.Paths64 subjects = new C2.Paths64();
		private readonly C2.Paths64 openSubjects = new C2.Paths64();
		private readonly C2.Paths64 clips = new C2.Paths64();

		/// <summary>Adds a path; an open path can only be a subject. False for fewer than two (open) or three (closed) points.</summary>
		public bool AddPath(List<IntPoint> path, PolyType polyType, bool closed)
		{
			if (path.Count < (closed ? 3 : 2))
			{
				return false;
			}

			if (!closed && polyType == PolyType.ptClip)
			{
				throw new ArgumentException("An open path can only be a subject.");
			}

			var p = ToPath(path);
			if (!closed)
			{
				openSubjects.Add(p);
			}
			else if (polyType == PolyType.ptSubject)
			{
				subjects.Add(p);
			}
			else
			{
				clips.Add(p);
			}

			return true;
		}

		public bool AddPaths(List<List<IntPoint>> paths, PolyType polyType, bool closed)
		{
			bool result = false;
			foreach (var path in paths)
			{
				result |= AddPath(path, polyType, closed);
			}

			return result;
		}

		public void Clear()
		{
			subjects.Clear();
			openSubjects.Clear();
			clips.Clear();
		}

		/// <summary>Closed results as a list of contours (outer contours and holes alike).</summary>
		public bool Execute(ClipType clipType, List<List<IntPoint>> solution, PolyFillType subjFillType = PolyFillType.pftEvenOdd, PolyFillType clipFillType = PolyFillType.pftEvenOdd)
		{
			var closed = new C2.Paths64();
			var open = new C2.Paths64();
			bool ok = Engine().Execute(ToClipType(clipType), ToFillRule(subjFillType), closed, open);
			solution.Clear();
			foreach (var p in closed)
			{
				solution.Add(FromPath(p));
			}

			return ok;
		}

		/// <summary>
		/// Results as a tree: outer contours with their holes nested in them; open subjects
		/// clipped come as open nodes under the root.
		/// </summary>
		public bool Execute(ClipType clipType, PolyTree polytree, PolyFillType subjFillType = PolyFillType.pftEvenOdd, PolyFillType clipFillType = PolyFillType.pftEvenOdd)
		{
			var tree = new C2.PolyTree64();
			var open = new C2.Paths64();
			bool ok = Engine().Execute(ToClipType(clipType), ToFillRule(subjFillType), tree, open);
			polytree.Clear();
			Fill(polytree, tree, polytree);
			foreach (var p in open)
			{
				var node = new PolyNode { m_Parent = polytree, m_polygon = FromPath(p), m_IsOpen = true };
				polytree.m_Childs.Add(node);
				polytree.m_AllPolys.Add(node);
			}

			return ok;
		}

		/// <summary>Area enclosed by the path, positive when it runs counter-clockwise (y up).</summary>
		public static double Area(List<IntPoint> path)
		{
			return C2.Clipper.Area(ToPath(path));
		}

		/// <summary>True when the path runs counter-clockwise (y up).</summary>
		public static bool Orientation(List<IntPoint> path)
		{
			return Area(path) >= 0;
		}

		internal static C2.Path64 ToPath(List<IntPoint> path)
		{
			var p = new C2.Path64(path.Count);
			foreach (var pt in path)
			{
				p.Add(new C2.Point64(pt.X, pt.Y));
			}

			return p;
		}

		internal static List<IntPoint> FromPath(C2.Path64 path)
		{
			var p = new List<IntPoint>(path.Count);
			foreach (var pt in path)
			{
				p.Add(new IntPoint(pt.X, pt.Y));
			}

			return p;
		}

		private static void Fill(PolyNode parent, C2.PolyPath64 source, PolyTree tree)
		{
			for (int i = 0; i < source.Count; i++)
			{
				var child = source.Child(i);
				var node = new PolyNode { m_Parent = parent, m_polygon = FromPath(child.Polygon) };
				parent.m_Childs.Add(node);
				tree.m_AllPolys.Add(node);
				Fill(node, child, tree);
			}
		}

		private C2.Clipper64 Engine()
		{
			var engine = new C2.Clipper64();
			engine.AddSubject(subjects);
			engine.AddOpenSubject(openSubjects);
			engine.AddClip(clips);
			return engine;
		}

		private static C2.ClipType ToClipType(ClipType clipType)
		{
			switch (clipType)
			{
				case ClipType.ctIntersection:
					return C2.ClipType.Intersection;
				case ClipType.ctUnion:
					return C2.ClipType.Union;
				case ClipType.ctDifference:
					return C2.ClipType.Difference;
				default:
					return C2.ClipType.Xor;
			}
		}

		// Clipper2 takes one fill rule for subjects and clips; the subject's is used.
		private static C2.FillRule ToFillRule(PolyFillType fillType)
		{
			switch (fillType)
			{
				case PolyFillType.pftNonZero:
					return C2.FillRule.NonZero;
				case PolyFillType.pftPositive:
					return C2.FillRule.Positive;
				case PolyFillType.pftNegative:
					return C2.FillRule.Negative;
				default:
					return C2.FillRule.EvenOdd;
			}
		}
	}

	/// <summary>
	/// Grows (positive delta) or shrinks (negative) paths by a distance.
	/// </summary>
	public class ClipperOffset
	{
		private readonly C2.ClipperOffset engine;

		public ClipperOffset(double miterLimit = 2.0, double arcTolerance = 0.25)
		{
			engine = new C2.ClipperOffset(miterLimit, arcTolerance, false, false);
		}

		public double MiterLimit
		{
			get { return engine.MiterLimit; }
			set { engine.MiterLimit = value; }
		}

		public double ArcTolerance
		{
			get { return engine.ArcTolerance; }
			set { engine.ArcTolerance = value; }
		}

		public void AddPath(List<IntPoint> path, JoinType joinType, EndType endType)
		{
			engine.AddPath(Clipper.ToPath(path), ToJoinType(joinType), ToEndType(endType));
		}

		public void AddPaths(List<List<IntPoint>> paths, JoinType joinType, EndType endType)
		{
			foreach (var path in paths)
			{
				AddPath(path, joinType, endType);
			}
		}

		public void Clear()
		{
			engine.Clear();
		}

		public void Execute(ref List<List<IntPoint>> solution, double delta)
		{
			var result = new C2.Paths64();
			engine.Execute(delta, result);
			solution = new List<List<IntPoint>>(result.Count);
			foreach (var p in result)
			{
				solution.Add(Clipper.FromPath(p));
			}
		}

		private static C2.JoinType ToJoinType(JoinType joinType)
		{
			switch (joinType)
			{
				case JoinType.jtRound:
					return C2.JoinType.Round;
				case JoinType.jtMiter:
					return C2.JoinType.Miter;
				default:
					return C2.JoinType.Square;
			}
		}

		private static C2.EndType ToEndType(EndType endType)
		{
			switch (endType)
			{
				case EndType.etClosedPolygon:
					return C2.EndType.Polygon;
				case EndType.etClosedLine:
					return C2.EndType.Joined;
				case EndType.etOpenButt:
					return C2.EndType.Butt;
				case EndType.etOpenSquare:
					return C2.EndType.Square;
				default:
					return C2.EndType.Round;
			}
		}
	}
}
