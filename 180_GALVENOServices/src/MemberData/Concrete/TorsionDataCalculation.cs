/*
 * Decides whether section parts cover a polyline, and which torsion stirrups to use together. One
 * routine checks whether a polyline is covered by the model's section-definition components.
 * Another gathers the torsion stirrups whose bent shapes lie inside an alternative region and
 * differ from a given stirrup. Both first turn polylines into point polygons with a discretizer of
 * step 5.0. They then use point-in-polygon tests, Clipper intersections and centroid, area or
 * bounding-box comparisons with small tolerances. The helpers keep no state between calls.
 */
namespace GALVENO.Services.MemberData.Concrete
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using ClipperLib;
	using GALVENO.BasicTypes;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry2D.Characteristics;
	using GALVENO.GiCL2D;
	using GALVENO.Services.Concrete.ReinforcedSection;
	using GALVENO.Services.Concrete.SectionModel;
	using GALVENO.StructModel.Libraries.CrossSection;

	public partial class TorsionDataCalculation
	{
		/// <summary>
		/// Returns true when every discretized point of the polyline is removed as covered by some
		/// section-definition component that overlaps it. A null model counts as covered; a null
		/// polyline, or a model without definition components, does not.
		/// </summary>
		private static bool CheckPolyLineInsideModel(IPolyLine2D polyline, IReinforcedSectModel model)
		{
			var regionState = new CssRegionState();
			if (polyline == null)
			{
				return false;
			}

			if (model == null)
			{
				return true;
			}

			if (model.SectionComponents().Any(
				    c => c.CssModelComponent() == CssCompModelAttribute.CssDefinition) == false)
			{
				return false;
			}

			// This point list is shared by all passes of the loop below, so a point removed by one
			// component is not tested against later ones. The result is true only if the list ends
			// up empty.
			regionState.cssRegionPoints = DiscretizePolyLine(polyline);
			var cssDefinitions =
				from c in model.SectionComponents()
				where c.CssModelComponent() == CssCompModelAttribute.CssDefinition
				select c;

			var cssComponents =
				from c in cssDefinitions
				let component = c.SectionPart as ICssComponent
				where component != null
				select component;

			foreach (var cssDefinition in cssComponents)
			{
				// The clipper intersects the polyline's region with the component outline, using
				// nonzero fill for both, to measure how much they overlap.
				ClipperController clipper = new ClipperController(5.0, 1e+08, false);
				clipper.SubjectFillType = PolyFillType.pftNonZero;
				clipper.ClipFillType = PolyFillType.pftNonZero;
				clipper.Intersection(
					new Region2D(polyline),
					new Region2D(cssDefinition.Shape2D.Outline));

				var characteristics = new Region2DCharacteristics();
				var cssCharacteristics = characteristics.Calculate_A_dA(
					new Region2D(cssDefinition.Shape2D.Outline));

				var totalArea = cssCharacteristics.A;
				// When the component area is at or below 1e-06, the overlap test is skipped and
				// the component still takes part in point removal.
				if (totalArea.LowerOrEqual(1e-06) == false)
				{
					var vuggsCssArea = 0.0;
					foreach (var clippedComponent in clipper.Result)
					{
						vuggsCssArea += characteristics.Calculate_A_dA(clippedComponent).A;
					}

					// An overlap below 1e-06 or at most 0.0001 of the component area counts as
					// disjoint, so this component is skipped.
					if (vuggsCssArea.LowerOrEqual(1e-06) ||
					    (vuggsCssArea / totalArea).LowerOrEqual(0.0001, 1e-10))
					{
						continue;
					}
				}

				var cssOuterBound = DiscretizePolyLine(cssDefinition.Shape2D.Outline);
				var pointInsideUtil =
					new PointInsideInPolygon(
						(cssOuterBound as List<Point>).ToPointInsideUtilPoints());

				var checkState = new RegionCheckState();
				checkState.vx = regionState;

				// Walks the list backwards so that RemoveAt at inx does not shift points not yet
				// visited. With three points, removing index 2 leaves indices 1 and 0 where they
				// were.
				for (checkState.inx = checkState.vx.cssRegionPoints.Count - 1;
				     checkState.inx >= 0;
				     checkState.inx--)
				{
					// A point counts as covered when it is inside the outline, when the tolerant
					// test with 0.0001 gives a positive result, or when
					// cssOuterBound.Any(checkState.vy) holds.
					if (pointInsideUtil.IsPointInside(
						    checkState.vx.cssRegionPoints[checkState.inx]) ||
					    (pointInsideUtil.
						    IsPointInside(
							    checkState.vx.cssRegionPoints[checkState.inx], 0.0001) > 0 ||
					     cssOuterBound.Any(checkState.vy)))
					{
						checkState.vx.cssRegionPoints.RemoveAt(checkState.inx);
					}
				}
			}

			return regionState.cssRegionPoints.Count == 0;
		}

		private static IPolygon2D DiscretizePolyLine(IPolyLine2D poly)
		{
			IPolygon2D discretizedPoly = new Polygon2D();
			var discretizator = new PolyLine2DDiscretizator
			                    {
				                    MaxNumberOfPoints = 1,
				                    MaxLength = double.MaxValue,
				                    DiscretizationStep = 5.0
			                    };

			discretizator.DiscretizePolyLine2D(poly, ref discretizedPoly, null);
			return discretizedPoly;
		}

		/// <summary>
		/// Returns null when the stirrup or the region is null. Otherwise the list starts with the
		/// given stirrup, followed by other torsion stirrups that lie inside altCssRegion and
		/// differ from it in shape and bounds.
		/// </summary>
		private static IList<IOneStirrup> FillTorsionStirrupsList(
			IReinforcedSection reinfSection,
			IRegion2D altCssRegion,
			IOneStirrup torsionStirrup)
		{
			if (torsionStirrup == null || altCssRegion == null)
			{
				return null;
			}

			var torsionStirrups = new List<IOneStirrup> { torsionStirrup };
			// With at most one torsion stirrup in the reinforcement, nothing else can be added.
			if (reinfSection.Reinforcement.StirrupsAll().Where(s => s.HasTorsion()).Count() <= 1)
			{
				return torsionStirrups;
			}

			var torsionStirrupBound =
				reinfSection.Reinforcement.BendingShapeAll(torsionStirrup, true);
			foreach (var stirrup in reinfSection.Reinforcement.StirrupsAll().Where(s => s.HasTorsion()))
			{
				var bendingShapeAll = reinfSection.Reinforcement.BendingShapeAll(stirrup, true);
				if (bendingShapeAll == null)
				{
					continue;
				}

				if (CheckPolyLineInsideRegion(altCssRegion, bendingShapeAll) == false)
				{
					continue;
				}

				// The given stirrup is also met in this loop. When its shape compares equal to
				// torsionStirrupBound, it is not added a second time.
				if (ComparePolylines(torsionStirrupBound, bendingShapeAll) == false &&
				    CompareStirrupBounds(
					    torsionStirrup, stirrup, torsionStirrupBound, bendingShapeAll) == false)
				{
					torsionStirrups.Add(stirrup);
				}
			}

			return torsionStirrups;
		}

		/// <summary>
		/// True when the polyline's polygon lies inside the outline and each opening lies inside
		/// the polygon with the same orientation as the outline. With no openings, being inside the
		/// outline is enough. Any null discretization gives false.
		/// </summary>
		private static bool CheckPolyLineInsideRegion(IRegion2D region, IPolyLine2D polyline)
		{
			if (polyline == null || region == null)
			{
				return false;
			}

			var outline = DiscretizePolyLine2D(region.Outline);
			if (outline == null)
			{
				return false;
			}

			var openings = new List<IPolygon2D>();
			foreach (var opening in region.Openings)
			{
				var openingPolygon = DiscretizePolyLine2D(opening);
				if (openingPolygon != null)
				{
					openings.Add(openingPolygon);
				}
			}

			var polygon = DiscretizePolyLine2D(polyline);
			if (polygon != null)
			{
				var outlineInside =
					new PointInsideInPolygon((outline as List<Point>).ToPointInsideUtilPoints());
				var polygonInside =
					new PointInsideInPolygon((polygon as List<Point>).ToPointInsideUtilPoints());
				if (outlineInside.IsPolygonInside(polygonInside) == 1)
				{
					foreach (var opening in openings)
					{
						var openingInside =
							new PointInsideInPolygon((opening as List<Point>).ToPointInsideUtilPoints());
						if (polygonInside.IsPolygonInside(openingInside) != 1 ||
						    outlineInside.Orientation != openingInside.Orientation)
						{
							return false;
						}
					}

					return true;
				}
			}

			return false;
		}

		private static bool ComparePolylines(IPolyLine2D polyA, IPolyLine2D polyB)
		{
			if (polyA == null || polyB == null)
			{
				return false;
			}

			var polygonA = DiscretizePolyLine2D(polyA);
			var polygonB = DiscretizePolyLine2D(polyB);
			if (polygonA != null && polygonB != null)
			{
				var centroidA = (polygonA as List<Point>).ToPointInsideUtilPoints().Centroid();
				var centroidB = (polygonB as List<Point>).ToPointInsideUtilPoints().Centroid();
				// Centroids must agree within 0.001 before areas are compared within 1e-06. Two
				// rectangles of equal area whose centroids are shifted therefore count as
				// different.
				if (centroidA.IsEqual(centroidB, 0.001) == false)
				{
					return false;
				}

				var areaA = (polygonA as List<Point>).ToPointInsideUtilPoints().Area();
				var areaB = (polygonB as List<Point>).ToPointInsideUtilPoints().Area();
				if (areaA.IsEqual(areaB, 1e-06))
				{
					return true;
				}
			}

			return false;
		}

		private static bool CompareStirrupBounds(
			IOneStirrup stirrupA,
			IOneStirrup stirrupB,
			IPolyLine2D polyA,
			IPolyLine2D polyB)
		{
			// Only stirrups that both have exactly four segments are compared. Their shapes'
			// bounding boxes must then share the top-left corner within 1e-06 and match in width
			// and height.
			if (stirrupA.Segments.Count != stirrupB.Segments.Count ||
			    stirrupA.Segments.Count != 4)
			{
				return false;
			}

			var boundsA = polyA.BoundingBox();
			var boundsB = polyB.BoundingBox();
			if (boundsA.TopLeft.DistanceTo(boundsB.TopLeft).LowerOrEqual(1e-06) == false)
			{
				return false;
			}

			if (boundsA.Width.IsEqual(boundsB.Width, 1e-06) == false)
			{
				return false;
			}

			return boundsA.Height.IsEqual(boundsB.Height, 1e-06);
		}

		/// <summary>
		/// Works like DiscretizePolyLine but returns null for null input, which its callers check
		/// before use.
		/// </summary>
		private static IPolygon2D DiscretizePolyLine2D(IPolyLine2D poly)
		{
			if (poly == null)
			{
				return null;
			}

			IPolygon2D discretizedPoly = new Polygon2D();
			var discretizator = new PolyLine2DDiscretizator
			                    {
				                    MaxNumberOfPoints = 1,
				                    MaxLength = double.MaxValue,
				                    DiscretizationStep = 5.0
			                    };

			discretizator.DiscretizePolyLine2D(poly, ref discretizedPoly, null);
			return discretizedPoly;
		}
	}
}
