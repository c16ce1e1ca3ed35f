/*
 * Searches a polygon's vertex list for circles that touch the lines of three or two of its edges
 * and stores them as circle data. CreateInscribedCircleInPolygon walks every ascending triple of
 * edge indices and uses FindIntersectionOfEdges to gather the pairwise intersections of those
 * edges' lines. Three distinct intersections form a triangle: its equidistant point becomes a
 * circle, and CreateCircleAdd may build an excircle from it. Two intersections instead lead to
 * circles placed between offset lines. Circles go either to the caller's inscribeCircles list or
 * to inscribeCircleData.ResultInscribeCircles, and the caller's list is finally checked by
 * CircleInsidePoly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.GiCL2D;
using GALVENO.Geometry2D;

using GALVENO.Services.Member.Interfaces;
using GALVENO.Services.MemberData.Interfaces;

namespace GALVENO.Services.MemberData.Concrete
{
	public partial class TorsionDataCalculation
	{
		///<summary>
		///Create circles
		///</summary>
		private static bool CreateInscribedCircleInPolygon(IAlternativeInscribeCircle inscribeCircleData,
			System.Collections.Generic.IList<System.Windows.Point> points,
			System.Collections.Generic.IList<IInscribeCircleData> inscribeCircles)
		{
			// Edge i runs from points[i] to points[i + 1], so the loop bounds keep a < b < c <=
			// pointCount - 2 and every i + 1 index in range; with 5 points, for example, a takes 0
			// and 1 and c reaches at most 3. With fewer than 4 points no iteration runs and the
			// method still returns true.
			int pointCount = points.Count();

			//////N3 starting point for three iterations to get points of polygon
			for (int a = 0; a < pointCount - 3; a++)
			{
				//N2 second point
				for (int b = a + 1; b < pointCount - 2; b++)
				{
					//N1 third point
					for (int c = b + 1; c < pointCount - 1; c++)
					{
						// Intersections are appended in pair order (a,b), (b,c), (c,a), but a pair
						// that fails adds nothing, so with fewer than three entries an index does
						// not tell which pair produced it.
						List<System.Windows.Point> intesections = new List<System.Windows.Point>();
						FindIntersectionOfEdges(points, a, b, intesections);
						FindIntersectionOfEdges(points, b, c, intesections);
						FindIntersectionOfEdges(points, c, a, intesections);
						if (intesections.Count() == 3)
						{
							// Every side of the intersection triangle must be longer than 1e-5, so
							// coincident intersections never yield a degenerate triangle.
							if (DoubleHelper.IsGreater(Pythagorean.Pythagoras(intesections[0], intesections[1]), 0.00001, 0.0000000001) &&
								DoubleHelper.IsGreater(Pythagorean.Pythagoras(intesections[1], intesections[2]), 0.00001, 0.0000000001) &&
								DoubleHelper.IsGreater(Pythagorean.Pythagoras(intesections[2], intesections[0]), 0.00001, 0.0000000001))
							{
								Point centerOfTriangle = new Point();
								if (MathHelpers.TryGetCircleCenter(intesections[0], intesections[1], intesections[2], out centerOfTriangle))
								{
									Point centerOne = new Point();

									// The same three points are passed again in rotated order; the
									// two centers serve as targets of the direction lines cast
									// from intersections[0] and intersections[2].
									if (MathHelpers.TryGetCircleCenter(intesections[1], intesections[2], intesections[0], out centerOne))
									{
										GALVENO.GiCL2D.Direction directionA = intesections[0].GetDirection(centerOne);
										GALVENO.GiCL2D.Direction directionC = intesections[2].GetDirection(centerOfTriangle);
										Point intersectionDirectionAC = new Point();
										IntersectionResult resultIntersectionDirectionAC = MathHelpers.LineLineIntersect(intesections[0],
											directionA.NormalizeMe(),
											intesections[2],
											directionC.NormalizeMe(),
											ref intersectionDirectionAC,
											0.00001);
										// A circle is added only when the meeting point of the two
										// lines lies at equal perpendicular distance, within 1e-5,
										// from all three triangle sides; twice that distance is
										// passed as the circle's size argument.
										if (resultIntersectionDirectionAC != IntersectionResult.NoIntersection)
										{
											if (MathHelpers.CompareVectors(directionA.NormalizeMe(), directionC.NormalizeMe(), 0.000001) == 0)
											{
												double length = Pythagorean.Pythagoras(intersectionDirectionAC, MathHelpers.FindPerpendicularedPoint(intesections[0],
													intesections[1],
													intersectionDirectionAC));
												double lengthOne = Pythagorean.Pythagoras(intersectionDirectionAC, MathHelpers.FindPerpendicularedPoint(intesections[1],
													intesections[2],
													intersectionDirectionAC));
												double lengthOther = Pythagorean.Pythagoras(intersectionDirectionAC, MathHelpers.FindPerpendicularedPoint(intesections[0],
													intesections[2],
													intersectionDirectionAC));

												if (DoubleHelper.IsEqual(length, lengthOne, 0.00001))
												{
													if (DoubleHelper.IsEqual(lengthOne, lengthOther, 0.00001))
													{
														inscribeCircles.Add(GeometryList.CreateCircle(intersectionDirectionAC,
															length * 2,
															true));
													}
												}
											}
										}
										// Each intersection is compared within 1e-9 to points[a],
										// points[b] and points[c]; when exactly one intersection
										// is not such a vertex, it goes first to CreateCircleAdd
										// with the other two following in cyclic order, and any
										// other pattern adds nothing.
										bool lineAInside = FindPointInList(points,
											a,
											b,
											c,
											intesections[0]);
										bool lineBInside = FindPointInList(points,
											a,
											b,
											c,
											intesections[1]);
										bool lineCInside = FindPointInList(points,
											a,
											b,
											c,
											intesections[2]);
										if (!lineAInside &&
												lineBInside &&
												lineCInside)
										{
											CreateCircleAdd(inscribeCircleData,
												intesections[0],
												intesections[1],
												intesections[2]);
										}
										else if (!lineBInside &&
												lineAInside &&
												lineCInside)
										{
											CreateCircleAdd(inscribeCircleData,
												intesections[1],
												intesections[2],
												intesections[0]);
										}
										else if (!lineCInside &&
												lineAInside &&
												lineBInside)
										{
											CreateCircleAdd(inscribeCircleData,
												intesections[2],
												intesections[0],
												intesections[1]);
										}
									}
								}
							}
						}
						else if (intesections.Count() == 2)
						{
							// Two intersections closer than 1e-5 are skipped; otherwise their
							// separation becomes distance, the size argument of each circle found
							// below.
							if (DoubleHelper.IsGreater(Pythagorean.Pythagoras(intesections[0], intesections[1]), 0.00001, 0.0000000001))
							{
								double distance = Pythagorean.Pythagoras(intesections[0], intesections[1]);
								Point pointCentralEdges = MathHelpers.FindPerpendicularedPoint(intesections[0], intesections[1], 0.5);
								Vector vectorPerpendicular = new Vector();
								// The direction line takes edge b's direction when the a/b test
								// returns nonzero, edge c's when the a/c test does, and edge b's
								// otherwise.
								if (MathHelpers.LineLineIntersect(points[a],
									points[a + 1],
									points[b],
									points[b + 1],
									0.00001) != 0)
								{
									vectorPerpendicular = (points[b].GetDirection(points[b + 1])).NormalizeMe();
								}
								else if (MathHelpers.LineLineIntersect(points[a], points[a + 1], points[c], points[c + 1], 0.00001) != 0)
								{
									vectorPerpendicular = (points[c].GetDirection(points[c + 1])).NormalizeMe();
								}
								else
								{
									vectorPerpendicular = (points[b].GetDirection(points[b + 1])).NormalizeMe();
								}
								// Lines offset by +distance/2 and -distance/2 from the two
								// intersections are each intersected with the direction line
								// through pointCentralEdges, so up to two circles are added per
								// triple.
								Point[] pointsL = MathHelpers.GetPoints(intesections[0], intesections[1], distance / 2);
								Point[] pointsS = MathHelpers.GetPoints(intesections[0], intesections[1], -distance / 2);
								Point pointIntersection = new Point();
								if (MathHelpers.LineLineIntersect(pointCentralEdges,
									vectorPerpendicular,
									pointsL[0],
									pointsL[0].GetDirection(pointsL[1]).NormalizeMe(),
									ref pointIntersection,
									0.00001) != IntersectionResult.NoIntersection)
								{
									inscribeCircles.Add(GeometryList.CreateCircle(pointIntersection,
										distance,
										true));
								}
								// pointIntersection is reused, and this second test overwrites it
								// before its circle is added.
								if (MathHelpers.LineLineIntersect(pointCentralEdges,
									vectorPerpendicular,
									pointsS[0],
									pointsS[0].GetDirection(pointsS[1]).NormalizeMe(),
									ref pointIntersection,
									0.00001) != IntersectionResult.NoIntersection)
								{
									inscribeCircles.Add(GeometryList.CreateCircle(pointIntersection,
										distance,
										true));
								}
							}
						}
					}
				}
			}
			// Every circle in the list, including any present before the call, goes through
			// CircleInsidePoly, which may set its IsInPolygon flag; the method returns true
			// whatever those checks find.
			foreach (var se in inscribeCircles)
			{
				bool inside = CircleInsidePoly(points,
					se);
			}
			return true;
		}

		private static void FindIntersectionOfEdges(System.Collections.Generic.IList<System.Windows.Point> points,
			int ia,
			int ib,
			System.Collections.Generic.IList<System.Windows.Point> intesections)
		{
			System.Windows.Point pStartA = points[ia];
			// Each edge is given by its start point and the normalized direction toward the next
			// vertex, not by its end point.
			GALVENO.GiCL2D.Direction pEndA = points[ia].GetDirection(points[ia + 1]);
			System.Windows.Point pStartB = points[ib];
			GALVENO.GiCL2D.Direction pEndB = points[ib].GetDirection(points[ib + 1]);
			System.Windows.Point intersectionPoint = new System.Windows.Point();
			if (MathHelpers.LineLineIntersect(pStartA,
				pEndA.NormalizeMe(),
				pStartB,
				pEndB.NormalizeMe(),
				ref intersectionPoint,
				0.00001) != IntersectionResult.NoIntersection)
			{
				// An intersection is recorded only when the lines meet and CompareVectors returns
				// 0 for the two directions at tolerance 1e-6; otherwise the list is left
				// unchanged.
				if (MathHelpers.CompareVectors(pEndA.NormalizeMe(), pEndB.NormalizeMe(), 0.000001) == 0)
				{
					intesections.Add(intersectionPoint);
				}
			}
		}

		private static bool FindPointOnEdgeForInternalAngle(System.Windows.Point pointA,
			System.Windows.Point pointB,
			System.Windows.Point pointC,
			out System.Windows.Point edgePoint)
		{
			// Returns false with a default point when BC or AC is within 1e-5 of zero, which also
			// keeps the ratio below from dividing by zero.
			double lengthBC = Pythagorean.Pythagoras(pointB,
				pointC);
			double lengthAC = Pythagorean.Pythagoras(pointA,
				pointC);
			if (DoubleHelper.IsZero(lengthBC,
				0.00001) ||
				DoubleHelper.IsZero(lengthAC,
				0.00001))
			{
				edgePoint = new System.Windows.Point();
				return false;
			}
			// 1 - 1/(AC/BC + 1) equals AC/(AC+BC), the fraction along A to B where the bisector of
			// the angle at C meets AB; with AC = 3 and BC = 1 it gives 0.75.
			double distance = 1 - (1 / ((lengthAC / lengthBC) + 1));
			edgePoint = MathHelpers.FindPerpendicularedPoint(pointA,
				pointB,
				distance);
			return true;
		}
		
		private static bool FindPointInList(System.Collections.Generic.IList<System.Windows.Point> points,
			int ia,
			int ib,
			int ic,
			System.Windows.Point point)
		{
			// The 1e-9 tolerance is much tighter than the 1e-5 used elsewhere, so only
			// intersections lying essentially on one of the three edge start vertices match.
			return MathHelpers.IsPointEqual(point, points[ia], 0.000000001) ||
				MathHelpers.IsPointEqual(point, points[ib], 0.000000001) ||
				MathHelpers.IsPointEqual(point, points[ic], 0.000000001);
		}
		private static bool CreateCircleAdd(IAlternativeInscribeCircle inscribeCircleData,
			System.Windows.Point pointA,
			System.Windows.Point pointB,
			System.Windows.Point pointC)
		{
			Point centerOfTriangle = new Point();
			// Returns false without adding anything when no center is found; once a center exists
			// it returns true even if no circle is added.
			if (MathHelpers.TryGetCircleCenter(pointB,
				pointC,
				pointA,
				out centerOfTriangle))
			{
				List<Point> allInterPoints = new List<Point>();
				allInterPoints.Add(pointA);
				allInterPoints.Add(pointB);
				allInterPoints.Add(pointC);
				// mr is the triangle's area, and radius holds the semiperimeter s and then s -
				// |BC|; area / (s - |BC|) is the radius of the excircle opposite pointA. For a
				// 3-4-5 triangle with |BC| = 5, s = 6 and the area is 6, so distance = 6.
				double mr = Math.Abs(MathHelpers.GetArea(MathHelpers.CreatePolygon(allInterPoints.ToArray())));
				double radius = (Pythagorean.Pythagoras(pointA,pointB)+Pythagorean.Pythagoras(pointB,pointC)+Pythagorean.Pythagoras(pointA,pointC))/2;
				radius -= Pythagorean.Pythagoras(pointB,pointC);
				// s - |BC| must be positive beyond 1e-6 before it is used as a divisor, which
				// excludes flat triangles.
				if(DoubleHelper.IsGreater(radius,0,1e-6))
				{
					double distance = mr / radius;
					Point[] centers = MathHelpers.GetPoints(pointB, pointC, distance);
					Point[] centersOther = MathHelpers.GetPoints(pointB,
						pointC,
						-distance);
					double lengthA = Pythagorean.Pythagoras(pointA,
						centers[0]);
					double lengthOther = Pythagorean.Pythagoras(pointA,
						centersOther[0]);
					// Of the lines offset from BC by +distance and -distance, the one whose first
					// point is farther from pointA is kept; when the two lengths are equal,
					// centersOther is taken.
					Point[] pointsCen = DoubleHelper.IsGreater(lengthA, lengthOther, 0.0000000001) ? centers : centersOther;
					if (pointsCen != null)
					{
						if (System.Linq.Enumerable.Count(pointsCen) == 2)
						{
							Point point = new Point();
							// The line from pointA toward centerOfTriangle meets the kept offset
							// line at the circle center, which is stored in ResultInscribeCircles
							// with twice distance and the flag false, unlike the true used for the
							// caller's list.
							if (MathHelpers.LineLineIntersect(pointA,
								pointA.GetDirection(centerOfTriangle).NormalizeMe(),
								pointsCen[0],
								(pointsCen[0].GetDirection(pointsCen[1])).NormalizeMe(),
								ref point,
								0.00001) != IntersectionResult.NoIntersection)
							{
								inscribeCircleData.ResultInscribeCircles.Add(GeometryList.CreateCircle(point,
									distance * 2,
									false));
							}
						}
					}
				}
				return true;
			}
			return false;
		}
		private static bool CircleInsidePoly(IList<System.Windows.Point> points,
			IInscribeCircleData circle)
		{
			// A null circle returns false; every other circle returns true whether or not it gets
			// flagged.
			if (circle == null)
				return false;
			var poly = GALVENO.Geometry2D.GeometriesOfSpace.GetPolygon2D(circle);
			// The polygon and the circle's polygon are each classified by
			// PointInPolygon.PointInside, and IsInPolygon is set only when CompareTo returns 1;
			// the flag is never reset to false here.
			PointInsideInPolygon inside = PointInPolygon.PointInside(PointInPolygon.ToPolygon(points as List<Point>));
			PointInsideInPolygon inside2 = PointInPolygon.PointInside(PointInPolygon.ToPolygon(poly as List<Point>));
			if (inside.CompareTo(inside2) == 1)
			{
				circle.IsInPolygon = true;
			}
			return true;
		}
	}
}
