/*
 * Builds the thin-walled effective section used for torsion and supplies helpers for that
 * calculation. CreateAlternativeCssFinal offsets the section outline inward or outward by the wall
 * thickness to get the wall boundaries, then by half the thickness to get the wall centre line,
 * and records a non-conformity when an offset yields nothing. GetMaxOpeningWallThickness measures
 * from opening edges to the outline, using DistanceFromLine, which only counts perpendicular feet
 * inside a segment. AddNonconf reports the failure, switching to a dedicated message when the
 * torsion moment is effectively zero.
 */
using GALVENO.GiCL2D;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ReinforcedSection;
using System.Windows;
using GALVENO.Services.Setup;
using EffCssNotCreated = GALVENO.Services.NonConformity.Concrete.Ec2.ReinfSectiEffCssNotCreated;
using System.Collections.CI.Common;
using CI.Maths.Measure;
using GALVENO.Services.NonConformity.Concrete;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Reinforcement;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Geometry2D.GeomTools2D;
using CI.Utilities;

namespace GALVENO.Services.MemberData.Concrete;

public partial class TorsionDataCalculation
{
	/// <summary>
	/// Returns null after a failed offset. Otherwise returns the section area built from the wall
	/// boundaries, with the centre-line region and the thickness actually used in the out
	/// parameters. When the wall is too thick for the bounding box, boundaries stay empty and
	/// regionInAxis stays null.
	/// </summary>
	private static IRegion2D CreateAlternativeCssFinal(IPolyLine2D cssOutline, bool isOutline, double thickWall, double? torsionMoment, ICalculationSetup concSetup, INonConformityInSection nonConformity, out IRegion2D regionInAxis, out double effCssThickness)
	{
		regionInAxis = null;
		effCssThickness = 0.0;
		ObservableList<IPolyLine2D> boundaries = new ObservableList<IPolyLine2D>();
		// The polyline is closed, so its start point plus the end points of every segment except
		// the last give each vertex once.
		Point[] outlinePoints = new Point[cssOutline.Segments.Count()];
		outlinePoints.SetValue(new Point(cssOutline.StartPoint.X, cssOutline.StartPoint.Y), 0);
		int i = 0;
		while (i < cssOutline.Segments.Count() - 1)
		{
			double x = cssOutline.Segments.ElementAt(i).EndPoint.X;
			IdaComPoint2D endPoint = cssOutline.Segments.ElementAt(i).EndPoint;
			outlinePoints.SetValue(new Point(x, endPoint.Y), i + 1);
			i++;
		}
		PolygonOffset polygonOffset = outlinePoints.ToPoygon(bDefaultPolygons: true, bDefaultHoles: true);
		Rect rect = cssOutline.CalculateExtremes();
		// A wall at least half the bounding-box width or height would close the section, so no
		// wall offset is attempted then.
		if (thickWall <= rect.Width / 2.0 - 1E-10)
		{
			rect = cssOutline.CalculateExtremes();
			if (thickWall <= rect.Height / 2.0 - 1E-10)
			{
				IPolygonReader[] wallPolygons = polygonOffset.Offset(isOutline ? thickWall : (thickWall * -1.0));
				if (wallPolygons == null || wallPolygons.Length < 1)
				{
					AddNonconf(concSetup, nonConformity, typeof(EffCssNotCreated).GUID, torsionMoment);
					return null;
				}
				// Several polygons mean the offset split the region, so a bisection searches for
				// the largest offset that keeps one piece. For example, with thickWall 0.2 the
				// first trial is 0.1 and the step becomes 0.05, so a single piece moves the offset
				// to 0.15 and a split moves it to 0.05. It stops after 20 trials or when the step
				// nears 0.0001.
				if (wallPolygons.Length > 1)
				{
					double step = thickWall / 2.0;
					double offset = thickWall - step;
					int iteration = 0;
					int maxIterations = 20;
					for (double minStep = 0.0001; iteration < maxIterations && MathHelper.IsNotEqual(step, minStep, 1E-05); iteration++)
					{
						IPolygonReader[] trialPolygons = polygonOffset.Offset(isOutline ? offset : (offset * -1.0));
						step /= 2.0;
						// A null result counts like a single piece and moves the offset up.
						if (trialPolygons == null || trialPolygons.Length <= 1)
						{
							offset += step;
						}
						else
						{
							offset -= step;
						}
					}
					if (iteration > 0)
					{
						IPolygonReader[] finalPolygons = polygonOffset.Offset(isOutline ? offset : (offset * -1.0));
						if (finalPolygons != null && finalPolygons.Length != 0)
						{
							wallPolygons = finalPolygons;
							// The reduced offset becomes the wall thickness, so the half-wall axis
							// below and effCssThickness use it too.
							thickWall = offset;
						}
					}
				}
				if (wallPolygons != null && wallPolygons.Length != 0)
				{
					foreach (IPolygonReader polygonReader in wallPolygons)
					{
						if (polygonReader == null)
						{
							continue;
						}
						List<Point> points = polygonReader.GetPoints().ToList();
						PolyLine2D polyLine2D = new PolyLine2D(points.Count);
						polyLine2D.StartPoint = new IdaComPoint2D(points.FirstOrDefault());
						// Each remaining point becomes a line segment, and the last segment
						// returns to the first point to close the loop.
						for (int j = 1; j < points.Count(); j++)
						{
							polyLine2D.Segments.Add(new LineSegment2D(points.ElementAt(j)));
						}
						polyLine2D.Segments.Add(new LineSegment2D(points.FirstOrDefault()));
						boundaries.Add(polyLine2D);
					}
				}
			}
		}
		IPolyLine2D pLopen = null;
		double halfWall = thickWall / 2.0;
		rect = cssOutline.CalculateExtremes();
		if (halfWall <= rect.Width / 2.0 - 1E-10)
		{
			rect = cssOutline.CalculateExtremes();
			if (halfWall <= rect.Height / 2.0 - 1E-10)
			{
				IPolygonReader[] axisPolygons = polygonOffset.Offset(isOutline ? halfWall : (halfWall * -1.0));
				if (axisPolygons == null || axisPolygons.Length < 1)
				{
					AddNonconf(concSetup, nonConformity, typeof(EffCssNotCreated).GUID, torsionMoment);
					return null;
				}
				// When the half-wall offset splits but the wall gave one boundary, the axis is
				// rebuilt from the free space inside that boundary. Arcs are discretised in 5-unit
				// steps, and the result is offset back by half the wall.
				if (axisPolygons != null && axisPolygons.Length > 1 && boundaries.Count() == 1)
				{
					IPolyLine2D outerBoundary = boundaries.FirstOrDefault();
					DiscretizationParam discretizationParam = new DiscretizationParam();
					discretizationParam.AddArcStep(5.0);
					discretizationParam.AddMaxPointDist(double.MaxValue);
					discretizationParam.SetMinArcSteps(1);
					IPolygon2D polygon2D = outerBoundary.GetFreeSpaceAreaFromOffset(discretizationParam);
					// A repeated closing point is dropped before the polygon is offset.
					if (polygon2D.FirstOrDefault().IsEqualTo(polygon2D.LastOrDefault(), 1E-06))
					{
						polygon2D.RemoveAt(polygon2D.Count - 1);
					}
					IPolygonReader[] rebuiltAxis = polygon2D.ToArray().ToPoygon(bDefaultPolygons: true, bDefaultHoles: true).Offset(isOutline ? (halfWall * -1.0) : halfWall);
					// The rebuilt axis is accepted only if it is one polygon with as many points
					// as the boundary has segments.
					if (rebuiltAxis != null && rebuiltAxis.Length == 1 && rebuiltAxis[0].GetPoints().Count() == outerBoundary.Segments.Count())
					{
						axisPolygons = rebuiltAxis;
					}
				}
				if (axisPolygons != null && axisPolygons.Length != 0)
				{
					// Only the first axis polygon forms the centre line.
					List<Point> points2 = axisPolygons[0].GetPoints().ToList();
					pLopen = new PolyLine2D(points2.Count);
					pLopen.StartPoint = new IdaComPoint2D(points2.FirstOrDefault());
					for (int k = 1; k < points2.Count(); k++)
					{
						pLopen.Segments.Add(new LineSegment2D(points2.ElementAt(k)));
					}
					pLopen.Segments.Add(new LineSegment2D(points2.FirstOrDefault()));
				}
				regionInAxis = new Region2D(pLopen);
			}
		}
		effCssThickness = thickWall;
		return cssOutline.GetCssAreaFromInnerOffset(boundaries);
	}

	private static double GetMaxOpeningWallThickness(IReinforcedSection reinfSection)
	{
		// Stays NaN when no component has openings or no perpendicular foot falls inside any
		// outline segment.
		double result = double.NaN;
		foreach (ICssComponent component in reinfSection.Css().Components)
		{
			if (component.Geometry.Openings == null)
			{
				continue;
			}
			if (component.Geometry.Openings.Count() <= 0)
			{
				continue;
			}
			foreach (IPolyLine2D opening in component.Geometry.Openings)
			{
				Point edgeStart = opening.StartPoint.ToPoint();
				foreach (ISegment2D edge in opening.Segments)
				{
					// Both the midpoint and the end point of each opening edge are measured
					// against every outline segment, and the largest distance is kept.
					Point edgeMidpoint = new Point((edgeStart.X + edge.EndPoint.X) / 2.0, (edgeStart.Y + edge.EndPoint.Y) / 2.0);
					Point segmentStart = component.Geometry.Outline.StartPoint.ToPoint();
					foreach (ISegment2D outlineSegment in component.Geometry.Outline.Segments)
					{
						double distance = DistanceFromLine(segmentStart, outlineSegment.EndPoint.ToPoint(), edgeMidpoint);
						if (!double.IsNaN(distance))
						{
							result = (double.IsNaN(result) ? distance : Math.Max(result, distance));
						}
						distance = DistanceFromLine(segmentStart, outlineSegment.EndPoint.ToPoint(), edge.EndPoint.ToPoint());
						if (!double.IsNaN(distance))
						{
							result = (double.IsNaN(result) ? distance : Math.Max(result, distance));
						}
						segmentStart = outlineSegment.EndPoint.ToPoint();
					}
					edgeStart = edge.EndPoint.ToPoint();
				}
			}
		}
		return result;
	}

	private static double DistanceFromLine(Point p1, Point p2, Point p)
	{
		Point point = PointExtensions.GetNearestPointOnLine(p1, p2, p);
		// The nearest point counts only if it lies within the segment, that is, if it is no
		// farther from either end than the segment length. For p1 (0,0), p2 (10,0) and p (5,3) the
		// result is 3. If the nearest point is (12,0), it is 12 from p1, so the result is NaN.
		if (MathHelper.IsLesserOrEqual(p1.DistanceFrom(point), p1.DistanceFrom(p2), 1E-10) && MathHelper.IsLesserOrEqual(p2.DistanceFrom(point), p1.DistanceFrom(p2), 1E-10))
		{
			return p.DistanceFrom(point);
		}
		return double.NaN;
	}

	private static IOneStirrup GetTorsionStirrupFromRect(double width, double height, double teff, double diam, double dist, IMatReinforcement material, IReinforcedSectModel model, IReinforcedSection reinfSection)
	{
		// A non-positive diameter or spacing, or a missing material, yields no stirrup.
		if (MathHelper.IsLesserOrEqual(diam, 0.0, 1E-10) || MathHelper.IsLesserOrEqual(dist, 0.0, 1E-10) || material == null)
		{
			return null;
		}
		return reinfSection.CreateOneStirrup(width, height, teff, diam, dist, material);
	}

	private static void AddNonconf(ICalculationSetup concSetup, INonConformityInSection nonConformity, Guid issue, double? torsionMoment)
	{
		if (nonConformity == null || concSetup == null)
		{
			return;
		}
		INonConformity message = null;
		// A moment within 0.001 of zero replaces the given issue with the no-torsion-moment
		// message. A null moment keeps the given issue.
		if (torsionMoment.HasValue && MathHelper.IsZero(torsionMoment.Value, 0.001))
		{
			message = concSetup.MessagesDefs.Expand(typeof(ReinfSectiEffCssNotCreatedNoTorsionMoment).GUID);
		}
		else
		{
			message = concSetup.MessagesDefs.Expand(issue);
		}
		nonConformity.Add(message);
	}
}
