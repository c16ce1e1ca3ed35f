using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Works out the 3D geometry of a tendon. The source geometry gives the tendon in the local
	/// system of its reference curve: x is the length along the reference curve, the plan view
	/// (XY) gives y of x and the elevation (XZ) gives z of x. The reference curve carries these
	/// offsets along its length in the local axes of its segments (GeomOperation.GetTransformation),
	/// turned by the rotation of the segment about its axis.
	/// </summary>
	internal static class TendonGeometryOperation
	{
		private const double Tolerance = 1e-9;

		/// <summary>
		/// The cross-section of the member at a position of the reference curve: the section, the
		/// eccentricity of the element there (local y, z in DirectionY, DirectionZ) and the
		/// rotation of the element about its axis.
		/// </summary>
		internal class CssInfo
		{
			public ICrossSection Css { get; set; }

			public Vector3D Ecc { get; set; }

			public double AdvRotation { get; set; }
		}

		/// <summary>
		/// The tendon in global coordinates, one polyline for each segment of the reference curve
		/// it lies along (the reference curve's kinks stay kinks between the pieces). Without a
		/// reference curve the source curve itself, in one piece.
		/// </summary>
		internal static IList<IPolyLine3D> CreateTendonFinalGeometry(IPolyLine3D referenceCurve, IList<double> rotationCurveSegments, IPolyLine2D curveXY, IPolyLine2D curveXZ)
		{
			IList<IPoint3D> points;
			IList<int> pieceOfPoint;
			var result = new List<IPolyLine3D>();
			if (!MapToReference(referenceCurve, rotationCurveSegments, curveXY, curveXZ, out points, out pieceOfPoint))
			{
				return result;
			}

			PolyLine3D piece = null;
			int pieceIndex = -1;
			for (int i = 1; i < points.Count; i++)
			{
				if (piece == null || pieceOfPoint[i] != pieceIndex)
				{
					piece = new PolyLine3D();
					pieceIndex = pieceOfPoint[i];
					result.Add(piece);
				}

				piece.Add(new LineSegment3D(points[i - 1], points[i]));
			}

			return result;
		}

		/// <summary>
		/// The tendon in global coordinates as one polyline of straight segments.
		/// </summary>
		internal static IList<IPolyLine3D> CreateTendonFinalGeometryAsPolygon(IPolyLine3D referenceCurve, IList<double> rotationCurveSegments, IPolyLine2D curveXY, IPolyLine2D curveXZ)
		{
			IList<IPoint3D> points;
			IList<int> pieceOfPoint;
			var result = new List<IPolyLine3D>();
			if (!MapToReference(referenceCurve, rotationCurveSegments, curveXY, curveXZ, out points, out pieceOfPoint))
			{
				return result;
			}

			var polygon = new PolyLine3D();
			for (int i = 1; i < points.Count; i++)
			{
				polygon.Add(new LineSegment3D(points[i - 1], points[i]));
			}

			result.Add(polygon);
			return result;
		}

		/// <summary>
		/// One 3D curve of straight segments out of the plan (y of x) and the elevation (z of x):
		/// its points lie at every x where either view has a vertex, and curved segments are cut
		/// so that the tangent of a piece turns by no more than angleStep (radians). Only the x
		/// both views cover is used. Null when the views do not overlap.
		/// </summary>
		internal static IPolyLine3D Merge2DProjection(IPolyLine2D curveXY, IPolyLine2D curveXZ, double angleStep)
		{
			var xs = MergedStations(curveXY, curveXZ, angleStep, null);
			if (xs == null)
			{
				return null;
			}

			var curve = new PolyLine3D();
			IPoint3D last = null;
			foreach (double x in xs)
			{
				IPoint3D pt = new Point3D(x, ValueAt(curveXY, x), ValueAt(curveXZ, x));
				if (last != null)
				{
					curve.Add(new LineSegment3D(last, pt));
				}

				last = pt;
			}

			return curve;
		}

		/// <summary>
		/// The same as Merge2DProjection for the two views laid in the global XY plane (as
		/// GeomOperation.ConvertTo3D gives them).
		/// </summary>
		internal static IPolyLine3D MergeProjection(IPolyLine3D planeXY, IPolyLine3D planeXZ, double angleStep)
		{
			IMatrix44 global = new Matrix44();
			return Merge2DProjection(GeomOperation.ConvertTo2D(planeXY, global), GeomOperation.ConvertTo2D(planeXZ, global), angleStep);
		}

		/// <summary>
		/// The cross-sections of the members at a position (length along the reference curve):
		/// one for each element of the reference geometry's members found there. At a joint of two
		/// elements both are given, the one after the joint first when right is set, else the one
		/// before it. Only a reference geometry by members has cross-sections; for others the list
		/// is empty.
		/// </summary>
		internal static void GetCrossSection(double position, bool right, ITendonReferenceGeometry referenceGeometry, out List<CssInfo> crossSections)
		{
			crossSections = new List<CssInfo>();
			if (!(referenceGeometry is ITendonReferenceGeometryMember1D byMembers))
			{
				return;
			}

			double start = 0;
			var before = new List<CssInfo>();
			var after = new List<CssInfo>();
			foreach (IMember1D member in byMembers.SortedMembers)
			{
				foreach (IElement1D element in member.Elements1D)
				{
					if (element.LineSegment == null)
					{
						continue;
					}

					double length = element.LineSegment.GetLength();
					double end = start + length;
					if (position >= start - Tolerance && position <= end + Tolerance && length > 0)
					{
						double rel = Math.Min(1, Math.Max(0, (position - start) / length));
						var info = new CssInfo
						{
							Css = rel < 0.5 || element.CrossSectionEnd == null ? element.CrossSectionBegin : element.CrossSectionEnd,
							Ecc = new Vector3D(element.GetEccentricityX(rel), element.GetEccentricityY(rel), element.GetEccentricityZ(rel)),
							AdvRotation = element.RotationRx,
						};
						if (Math.Abs(position - end) <= Tolerance)
						{
							before.Add(info);
						}
						else
						{
							after.Add(info);
						}
					}

					start = end;
				}
			}

			crossSections.AddRange(right ? after.Concat(before) : before.Concat(after));
		}

		/// <summary>
		/// The level of the top surface of the member's cross-section at x (length along the
		/// reference curve), in the local system of the reference curve: the highest point of the
		/// section's components shifted by the element's eccentricity, local z in the elevation
		/// (XZ), local y in the plan (XY). 0 (the reference curve itself) where no cross-section is
		/// known.
		/// </summary>
		internal static double GetTopSurface(ITendonReferenceGeometry referenceGeometry, Projection2D projection, double x)
		{
			return GetSurface(referenceGeometry, projection, x, true);
		}

		/// <summary>
		/// The level of the bottom surface of the member's cross-section at x, as GetTopSurface.
		/// </summary>
		internal static double GetBottomSurface(ITendonReferenceGeometry referenceGeometry, Projection2D projection, double x)
		{
			return GetSurface(referenceGeometry, projection, x, false);
		}

		private static double GetSurface(ITendonReferenceGeometry referenceGeometry, Projection2D projection, double x, bool top)
		{
			List<CssInfo> sections;
			GetCrossSection(x, true, referenceGeometry, out sections);
			CssInfo info = sections.FirstOrDefault(s => s.Css != null && s.Css.Components != null && s.Css.Components.Items.Count > 0);
			if (info == null)
			{
				return 0;
			}

			bool plan = projection == Projection2D.XY;
			double level = top ? double.MinValue : double.MaxValue;
			foreach (ICssComponent component in info.Css.Components.Items)
			{
				if (component.Geometry == null || component.Geometry.Outline == null)
				{
					continue;
				}

				Rect bounds = component.Geometry.Outline.Bounds;
				double value = top ? (plan ? bounds.Right : bounds.Bottom) : (plan ? bounds.Left : bounds.Top);
				level = top ? Math.Max(level, value) : Math.Min(level, value);
			}

			if (level == double.MinValue || level == double.MaxValue)
			{
				return 0;
			}

			return level + (plan ? info.Ecc.DirectionY : info.Ecc.DirectionZ);
		}

		/// <summary>
		/// The points of the merged source curve carried to the reference curve, and for each point
		/// the reference segment it lies on (the kinks of the reference curve are points of the
		/// curve too).
		/// </summary>
		private static bool MapToReference(IPolyLine3D referenceCurve, IList<double> rotationCurveSegments, IPolyLine2D curveXY, IPolyLine2D curveXZ, out IList<IPoint3D> points, out IList<int> segmentOfPoint)
		{
			points = new List<IPoint3D>();
			segmentOfPoint = new List<int>();
			List<double> joints = null;
			if (referenceCurve != null && referenceCurve.Count > 0)
			{
				joints = new List<double>();
				double s = 0;
				for (int i = 0; i < referenceCurve.Count - 1; i++)
				{
					s += referenceCurve[i].GetLength();
					joints.Add(s);
				}
			}

			var xs = MergedStations(curveXY, curveXZ, DefaultAngleStep, joints);
			if (xs == null || xs.Count < 2)
			{
				return false;
			}

			foreach (double x in xs)
			{
				var local = new Point3D(x, ValueAt(curveXY, x), ValueAt(curveXZ, x));
				if (joints == null)
				{
					points.Add(local);
					segmentOfPoint.Add(0);
					continue;
				}

				int seg = 0;
				double segStart = 0;
				while (seg < joints.Count && x > joints[seg] + Tolerance)
				{
					segStart = joints[seg];
					seg++;
				}

				double segLength = referenceCurve[seg].GetLength();
				double rel = segLength > 0 ? (x - segStart) / segLength : 0;
				IMatrix44 tr = GeomOperation.GetTransformation(referenceCurve[seg], Math.Min(1, Math.Max(0, rel)));
				if (rel > 1 || rel < 0)
				{
					// before the start or beyond the end of the reference curve: along the tangent
					double over = rel > 1 ? (rel - 1) * segLength : rel * segLength;
					tr.Origin = GeomOperation.Add(tr.Origin, tr.AxisX * over);
				}

				if (rotationCurveSegments != null && seg < rotationCurveSegments.Count)
				{
					tr.Rotate(rotationCurveSegments[seg], tr.AxisX);
				}

				points.Add(tr.TransformToGCS(new Point3D(0, local.Y, local.Z)));
				segmentOfPoint.Add(seg);
			}

			return true;
		}

		/// <summary>5 degrees, the step the source geometries cut their curves by.</summary>
		internal const double DefaultAngleStep = 0.08726646259971647;

		/// <summary>
		/// The sorted x of the merged curve over the x both views cover; null when they do not
		/// overlap.
		/// </summary>
		private static List<double> MergedStations(IPolyLine2D curveXY, IPolyLine2D curveXZ, double angleStep, IList<double> extra)
		{
			if (curveXY == null || curveXZ == null || curveXY.Segments.Count == 0 || curveXZ.Segments.Count == 0)
			{
				return null;
			}

			double from = Math.Max(MinX(curveXY), MinX(curveXZ));
			double to = Math.Min(MaxX(curveXY), MaxX(curveXZ));
			if (to - from <= Tolerance)
			{
				return null;
			}

			var all = new List<double>();
			AddStations(curveXY, angleStep, all);
			AddStations(curveXZ, angleStep, all);
			if (extra != null)
			{
				all.AddRange(extra);
			}

			all.Add(from);
			all.Add(to);
			all.Sort();
			var xs = new List<double>();
			foreach (double x in all)
			{
				if (x < from - Tolerance || x > to + Tolerance)
				{
					continue;
				}

				if (xs.Count == 0 || x - xs[xs.Count - 1] > 1e-7)
				{
					xs.Add(x);
				}
			}

			return xs;
		}

		private static void AddStations(IPolyLine2D curve, double angleStep, List<double> xs)
		{
			Point start = curve.StartPoint;
			xs.Add(start.X);
			foreach (ISegment2D segment in curve.Segments)
			{
				if (!(segment is LineSegment2D))
				{
					Vector t0 = segment.GetTangentOnSegment(ref start, 0);
					Vector t1 = segment.GetTangentOnSegment(ref start, 1);
					double turn = Math.Abs(Vector.AngleBetween(t0, t1)) * Math.PI / 180;
					int n = angleStep > 0 ? Math.Max(1, (int)Math.Ceiling(turn / angleStep)) : 1;
					for (int i = 1; i < n; i++)
					{
						xs.Add(start.X + (segment.EndPoint.X - start.X) * i / n);
					}
				}

				xs.Add(segment.EndPoint.X);
				start = segment.EndPoint;
			}
		}

		/// <summary>The y of the curve at x (the first segment that reaches x); 0 when none does.</summary>
		private static double ValueAt(IPolyLine2D curve, double x)
		{
			Point start = curve.StartPoint;
			if (Math.Abs(start.X - x) <= Tolerance)
			{
				return start.Y;
			}

			foreach (ISegment2D segment in curve.Segments)
			{
				double[] y = segment.GetValueByX(ref start, x);
				if (y.Length > 0)
				{
					return y[0];
				}

				start = segment.EndPoint;
			}

			return 0;
		}

		private static double MinX(IPolyLine2D curve)
		{
			double min = curve.StartPoint.X;
			foreach (ISegment2D segment in curve.Segments)
			{
				min = Math.Min(min, segment.EndPoint.X);
			}

			return min;
		}

		private static double MaxX(IPolyLine2D curve)
		{
			double max = curve.StartPoint.X;
			foreach (ISegment2D segment in curve.Segments)
			{
				max = Math.Max(max, segment.EndPoint.X);
			}

			return max;
		}
	}
}
