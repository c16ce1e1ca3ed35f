/*
 * Converts geometry between 2D and 3D by projecting onto, or lifting from, the coordinate plane
 * chosen by Projection2D. The point methods are the base of the rest. ConvertPoint3DTo2D drops one
 * axis, and ConvertPoint2DTo3D and its Media3D twin put the 2D coordinates on two axes and the
 * offset on the third. Polyline, segment and polygon conversions walk their items through these
 * point methods, and each new 3D segment starts at the end of the one before it. Path2D regions
 * are built on the XY plane at z = 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.GiCL2D;

namespace GALVENO.Geometry3D
{
	
	public static class GeomConversionTool
	{
		
		/// <summary>
		/// A 2D segment keeps only its end point, plus a middle point for arcs, so the polyline's
		/// start point is set after the loop. Segments that are neither Line nor Circle are
		/// skipped.
		/// </summary>
		public static IPolyLine2D ConvertPolyline3DTo2D(IPolyLine3D polyline3D, Projection2D projection)
		{
			IPolyLine2D polyline = new PolyLine2D();
			polyline.Id = polyline3D.Id;
			if (!polyline3D.Segments.Any())
			{
				return polyline;
			}
			
			foreach (var segment3d in polyline3D.Segments)
			{
				if (segment3d.SegmentType == SegmentType.Line)
				{
					var segment = new LineSegment2D(ConvertPoint3DTo2D(segment3d.EndPoint, projection));
					polyline.Segments.Add(segment);
				}
				else if (segment3d.SegmentType == SegmentType.Circle)
				{
					var endPoint = ConvertPoint3DTo2D(segment3d.EndPoint, projection);
					var middle = ConvertPoint3DTo2D((segment3d as IArcSegment3D).IntermedPoint, projection);
					var segment = new CircularArcSegment2D(endPoint, middle);
					polyline.Segments.Add(segment);
				}
			}

			// An open polyline starts at the first 3D segment's start. A closed one starts at the
			// last converted end point, so the 2D path ends where it begins.
			if (!polyline3D.IsClosed)
			{
				var startPoint = ConvertPoint3DTo2D(polyline3D.Segments.First().StartPoint, projection);
				polyline.StartPoint = startPoint;
			}
			else
			{
				// This is reached when a closed polyline had segments but every one was a skipped
				// type.
				if (polyline.Segments.Count == 0) 
				{
					throw new Exception("Polyline2D does not contain segments after conversion.");
				}
				var startPoint = polyline.Segments.Last().EndPoint;
				polyline.StartPoint = startPoint;
			}

			return polyline;
		}

		
		/// <summary>
		/// The offset fills the axis that the projection drops; for example, XZ with point (4, 5)
		/// and offset 2 gives (4, 2, 5).
		/// </summary>
		public static IPolyLine3D ConvertPolyline2DTo3D(IPolyLine2D polyline2D, Projection2D projection, double offset = 0)
		{
			IPolyLine3D polyline = new PolyLine3D();

			
			IPoint3D startPnt = ConvertPoint2DTo3D(polyline2D.StartPoint, projection, offset);
			IPoint3D pnt = startPnt;
			
			ISegment3D newSegment = null;
				
			foreach (var segment2d in polyline2D.Segments)
			{
				var segment = (Segment2D)segment2d;
				// Passing pnt chains the segments, so each new segment starts at the end point
				// object of the one before.
				newSegment = ConvertSegment2DTo3D(pnt, segment, projection, offset);
				pnt = newSegment.EndPoint;
				polyline.Add(newSegment);
			}

			// The last segment's end is replaced by the start point object, so a closed polyline
			// ends exactly on its start rather than on a separately converted copy.
			if (polyline2D.IsClosed && newSegment != null)
			{
				newSegment.EndPoint = startPnt; 
			}
				
			return polyline;
		}


		public static Region3D ConvertPath2DTo3D(GALVENO.GiCL2D.Path2D path)
		{
			var region = new Region3D();

			// At this point, add all the polylines to the surface or openings
			var first = true;
			for (int i = 0; i < path.Polylines.Count; i++)
			{
				var polyline = path.Polylines[i];
				// Every polyline after index 0 is reversed before conversion.
				if (i > 0)
				{
					polyline = polyline.CloneRevert(false);

				}
				// Polylines with fewer than two segments are skipped entirely, so the outline is
				// the first polyline that has at least two segments.
				if (polyline.Segments.Count >= 2)
				{
					var polyline3d = new PolyLine3D();

					var first2DPnt = polyline.Begin;
					var firstPnt = new Point3D(first2DPnt.X, first2DPnt.Y, 0);
					IPoint3D startPnt = firstPnt, pnt = startPnt; 
					
					// The loop stops before the last segment. That segment is added below and ends
					// at firstPnt, so the 3D polyline closes on its first point whatever end the
					// 2D segment stores.
					for (int j = 0; j < polyline.Segments.Count - 1; j++)
					{
						var segment = polyline.Segments[j];
						var endPnt2D = segment.End;
						var endPnt = new Point3D(endPnt2D.X, endPnt2D.Y, 0);
						

						if (segment is GALVENO.GiCL2D.Path2D.ArcSegment seg)
						{
							var middlePnt = new Point3D(seg.Middle.X, seg.Middle.Y, 0);
							polyline3d.Add(new ArcSegment3D(pnt, middlePnt, endPnt));
						}
						else
						{
							polyline3d.Add(new LineSegment3D(pnt, endPnt));
						}

						pnt = endPnt;
					}

					//close poly-line
					var lastSegment = polyline.Segments[polyline.Segments.Count - 1];
					
					var seg2 = lastSegment as GALVENO.GiCL2D.Path2D.ArcSegment;
					if (seg2 != null)
					{
						var middlePnt = new Point3D(seg2.Middle.X, seg2.Middle.Y, 0);
						polyline3d.Add(new ArcSegment3D(pnt, middlePnt, firstPnt));
						
					}	
					else
					{
						polyline3d.Add(new LineSegment3D(pnt, firstPnt));
					}
					

					
					if (first)
					{
						region.Outline = polyline3d;
						first = false;
					}
					else
					{
						region.AddOpening(polyline3d);
					}
				}

			}
			
			return region;
		}


		public static ISegment3D ConvertSegment2DTo3D(IPoint3D point, Segment2D seg, Projection2D projection, double offset = 0.0)
		{
			var endPnt = ConvertPoint2DTo3D(seg.EndPoint, projection, offset);
			if (seg is LineSegment2D)
			{
					return new LineSegment3D(point, endPnt);
			}
			else if (seg is CircularArcSegment2D)
			{
					var mid = ConvertPoint2DTo3D((seg as CircularArcSegment2D).Point, projection, offset);
					return new ArcSegment3D(point, mid, endPnt);
			}
			else if (seg is ParabolicArcSegment2D)
			{
					var mid = ConvertPoint2DTo3D((seg as ParabolicArcSegment2D).Point, projection, offset);
					return new ParabolaSegment3D(point, mid, endPnt);
			}
			// Any Segment2D type other than line, circular arc or parabolic arc throws.
			throw new NotImplementedException();
		}

		
		public static IdaComPoint2D ConvertPoint3DTo2D(IPoint3D point3D, Projection2D projection, double offset=0)
		{
			// Any projection other than XZ or YZ falls to the XY case; for example, point (1, 2,
			// 3) with XZ gives (1, 3).
			switch (projection)
			{
				case Projection2D.XZ:
					return new IdaComPoint2D(point3D.X, point3D.Z);
				case Projection2D.YZ:
					return new IdaComPoint2D(point3D.Y, point3D.Z);
				
				case Projection2D.XY:
				default:
					return new IdaComPoint2D(point3D.X, point3D.Y);
			}
		}

		
		public static IPoint3D ConvertPoint2DTo3D(Point point2D, Projection2D projection, double offset=0)
		{
			switch (projection)
			{
				case Projection2D.XZ:
					return new Point3D(point2D.X, offset, point2D.Y);
				case Projection2D.YZ:
					return new Point3D(offset, point2D.X, point2D.Y);
				
				case Projection2D.XY:
				default:
					return new Point3D(point2D.X, point2D.Y, offset);
			}
		}
		
		public static System.Windows.Media.Media3D.Point3D ConvertPoint2DToMedia3D(Point point2D, Projection2D projection, double offset=0)
		{
			switch (projection)
			{
				case Projection2D.XZ:
					return new System.Windows.Media.Media3D.Point3D(point2D.X, offset, point2D.Y);
				case Projection2D.YZ:
					return new System.Windows.Media.Media3D.Point3D(offset, point2D.X, point2D.Y);
				
				case Projection2D.XY:
				default:
					return new System.Windows.Media.Media3D.Point3D(point2D.X, point2D.Y, offset);
			}
		}
		
		
		public static IList<IPoint3D> ConvertPolygon2DTo3D(IPolygon2D polygon2D, Projection2D projection, double offset=0)
		{
			IList<IPoint3D> polygon3D = new List<IPoint3D>();
			// Points are converted in the polygon's enumeration order, so the list keeps its
			// order.
			foreach (var point2D in polygon2D)
			{
				polygon3D.Add(ConvertPoint2DTo3D(point2D, projection, offset));
			}

			return polygon3D;
		}

		
		public static IPolyLine3D ConvertFergusonCubicPolycurve2DTo3D(FergusonCubicPolycurve2D fergusonCurve, Projection2D projection)
		{
			return new PolyLine3D();
		}
		
	
		public static Vector3D ConvertVectors2DTo3D(Vector vXY, Vector vXZ)
		{
			var x = vXY.X;
			var y = vXY.Y;
			var z = vXZ.Y;

			// Check for zero or near-zero X components to avoid division by zero
			if (!vXY.X.IsZero(1e-09) && !vXZ.X.IsZero(1e-09))
			{
				var k = vXY.X / vXZ.X;
				z *= k;
			}
			else if (vXZ.X.IsZero(1e-09))
			{
				x = vXZ.X; // In this case, we use X from the vXZ vector
			}

			// If both vXY.X and vXZ.X are zero or near zero, the z will continue with its value, no scaling needed
			return new Vector3D(x, y, z);
		}
		
		public static System.Windows.Media.Media3D.Point3D ConvertPoint3D(IPoint3D point)
		{
			return new System.Windows.Media.Media3D.Point3D(point.X, point.Y, point.Z);
		}
		
		public static System.Windows.Media.Media3D.Vector3D ConvertVector3D(Vector3D vector)
		{
			// The Direction components are copied one to one into the WPF Media3D vector.
			return new System.Windows.Media.Media3D.Vector3D(vector.DirectionX, vector.DirectionY, vector.DirectionZ);
		}
	}
}
