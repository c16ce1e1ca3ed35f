/*
 * Cuts a plate along the boundary between a junction region and a set of contour polygons. A
 * Clipper clip picks one region of the result, which is trimmed, moved into global coordinates and
 * cut out of the plate. When the cut beam is solid and the clip gives several regions, each extra
 * region becomes a new plate that copies the source plate's settings and, if one exists, its weld.
 * The controller `c` is refilled before each of its two clip passes. The result reports the plate
 * and where the contour polygons cross the chosen region.
 */
namespace SyneLin.Connections.Commands
{
	using ClipperLib;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using SyneLin.Connections.Exceptions;
	using SyneLin.Connections.Model;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;

	public partial class CutCommand : ConnectionCommandBase
    {
		/// <summary>
		/// Returns 0 when a clip gives no output, and -1 when the result is empty or its first
		/// contour has no segments. Returns 1 after the cut, with `handle` holding the plate and
		/// the 3D crossing polylines. Throws ConnectionException when a supported cut gives no
		/// usable region.
		/// </summary>
		private static int ComputeCut(
			ClipperController c,
			IConnectedBeam clickedBeam,
			IConnectedBeam cutBeam,
			IPlate plate,
			IRegion2D junctionRegion,
			IList<IPolygon2D> contourPolygons,
			out CutResult handle,
			bool cutTube = false,
			double flangeRadius = 0.005)
		{
			c.InitRegions();
			c.AddRegion(junctionRegion, PolyType.ptSubject);

			c.AddPolygons(contourPolygons, PolyType.ptClip);

			// An empty Execute output returns 0; an empty GetResult after a non-empty Execute
			// returns -1.
			if (!c.Execute().Any())
			{
				handle = null;
				return 0;
			}

			var regions = c.GetResult().ToArray();

			if (regions.Length == 0)
			{
				handle = null;
				return -1;
			}

			// Simplifies each region's contour and holes in place with a 1e-6 tolerance, before
			// any selection or area test.
			Action<IRegion2D> subtractPadRegion = (r) =>
			{
				r.Contour.Simplify(1e-06);
				r.Holes?.ForEach(p => p.Simplify(1e-06));
			};
			regions.ForEach(subtractPadRegion);

			IRegion2D junctionRegionOnPlate = junctionRegion;

			// For a solid cut beam with several regions, the first region is cut here and the rest
			// are handled further down. A second clip checks that this region still overlaps the
			// junction region, and returns 0 if it does not.
			if (regions.Length == 1 || (cutBeam != null && cutBeam.GetBeamType() == BeamType.Solid))
			{
				if (regions[0].Contour.Segments.Count == 0)
				{
					handle = null;
					return -1;
				}

				c.InitRegions();
				c.AddRegion(junctionRegion, PolyType.ptSubject);
				c.AddRegion(regions[0], PolyType.ptClip);
				c.Execute();

				if (c.GetResult().ToArray().Length == 0)
				{
					handle = null;
					return 0;
				}

				junctionRegionOnPlate = regions[0];
			}
			else if (clickedBeam != null)
			{
				// Moves the clicked beam's line into the plate's local system so that each region
				// can be ranked by its distance to the line.
				ProjectionContext ic = new ProjectionContext();
				var cutLine = clickedBeam.GetStraightLine();
				var p = plate.ParentMcs.WorldToLocal(cutLine.Point);

				ic.Origin = new System.Windows.Point(p.X, p.Y);

				var d = plate.ParentMcs.WorldToLocal(cutLine.Direction);

				ic.Direction = new Vector(d.X, d.Y);
				ic.Direction.Normalize();

				double distanceClicked = double.PositiveInfinity;

				foreach (var r in regions)
				{
					// Skips regions whose area is within 1e-7 of zero. Keeps the region whose
					// nearest segment has the smallest ProjectedLength: with minimums of 0.3 and
					// 0.1, the second is chosen. A distance of zero ends the search.
					if (UnifyStrategy.IsZero(r.Contour.Area(), 1e-07) == false)
					{
						var dst = r.Contour.Segments.Min(ic.ProjectedLength);
						if (distanceClicked > dst)
						{
							distanceClicked = dst;
							junctionRegionOnPlate = r;
							if (UnifyStrategy.IsZero(distanceClicked, 1e-9))
							{
								break;
							}
						}
					}
				}
			}
			else
			{
				// choose largest region
				junctionRegionOnPlate = regions.MaxByOrDefault(Region2DExtensions.Area);
			}

			// Trims the region with `flangeRadius`, which defaults to 0.005, before it is
			// converted to 3D.
			junctionRegionOnPlate = TrimRegionAlongCuts(junctionRegionOnPlate, flangeRadius);

			IRegion3D junctionRegionOnPlate3D = junctionRegionOnPlate.To3D();

			GeomOperation.TransformToGCS(plate.ParentMcs, junctionRegionOnPlate3D);

			bool cutFailed = false;

			var parentPlate = plate.GetOriginalPlate();

			var supportSegments = plate?.Region.Outline.Segments.ToList();

			// The beam counts as supported when any of its supported edges lies on the plate
			// outline; for tube cuts, `notSupported` is always false.
			bool isSupported = clickedBeam != null && clickedBeam.SupportedEdges?.Any(e => supportSegments.Contains(e.Segment)) == true;
			bool notSupported = !isSupported && !cutTube;

			if (!cutTube)
			{
				cutFailed = PlateOpeningCommand.IntersectsRegionEdges(clickedBeam, plate.Region, junctionRegionOnPlate3D, 1e-5);

				// With a single region and a non-tube cut, throws unless the region crosses the
				// plate region's edges or the beam is unsupported.
				if (regions.Length == 1 && !(cutFailed || notSupported))
				{
					if (clickedBeam.IsSupportedOnEdge())
					{
						throw new ConnectionException(ExceptionHelper.EndCutCutBeamResultIsEmptyRegion());
					}

					throw new ConnectionException(ExceptionHelper.IntersectBeamEndResultIsEmptyRegion());
				}
			}

			plate.CutOut(junctionRegionOnPlate3D);
			handle = new CutResult();

			if (regions.Length > 1 && clickedBeam != null && cutBeam != null && cutBeam.GetBeamType() == BeamType.Solid)
			{
				// Each tuple holds the region index, its global 3D region, and whether it passed
				// the edge or support check, OR-ed with `cutFailed`.
				List<Tuple<int, IRegion3D, bool>> rgn = new List<Tuple<int, IRegion3D, bool>>();

				for (int i = 1; i < regions.Length; i++)
				{
					IRegion2D r = regions[i];

					if (UnifyStrategy.IsZero(r.Contour.Area(), 1e-07) == false)
					{
						r = TrimRegionAlongCuts(r, flangeRadius);
						var _r = r.To3D();

						GeomOperation.TransformToGCS(plate.ParentMcs, _r);

						var plateCutOk = (PlateOpeningCommand.IntersectsRegionEdges(clickedBeam, parentPlate != null ? parentPlate.Region : null, _r, 1e-5) || (!cutTube && clickedBeam.IsSupportedOnEdge())) | cutFailed;

						var regionHandle = Tuple.Create(i, _r, plateCutOk);

						rgn.Add(regionHandle);
					}
				}

				// New plates are made only for tube cuts, unsupported beams, beams with no
				// supported edges, or when some region passed the check. Otherwise this throws, as
				// in the single-region case.
				if (cutTube || notSupported || clickedBeam.SupportedEdges == null || rgn.Any(r => r.Item3))
				{
					foreach (var iter in rgn)
					{
						var r = iter.Item2;

						// Regions already cut by plates of the cut beam get no new plate.
						if (IsBeamCutByPlates(r, cutBeam))
						{
							continue;
						}

						IPlate cutPlate;

						// Segment beams create the plate through the stub's connection, using the
						// member index plus one.
						if ((clickedBeam.GetBeamType() & BeamType.Segment) > 0)
						{
							var mem = clickedBeam as BeamSegmentStub;
							cutPlate = mem.Connection.CreatePlate(plate, mem, clickedBeam.GetMember().Id.GetIndex() + 1);
						}
						else
						{
							cutPlate = clickedBeam.Connection.CreatePlate(clickedBeam);
						}

						cutPlate.SetMaterial(plate.GetMaterial());
						cutPlate.SetThickness(plate.GetThickness());

						cutPlate.SetId(plate.IdOfPlateCounter + 1);
						cutPlate.SetCountry(plate.GetCountry());
						cutPlate.SetMarks(plate.GetMarks());

						cutPlate.ParentMcs = plate.ParentMcs;
						// The new plate starts from the original plate's region and then has this
						// region cut out of it.
						cutPlate.Region = parentPlate != null ? parentPlate.Region : null;
						cutPlate.CutOut(r);

						PlateExtensions.RefreshContourBegin(cutPlate);

						// The new plate takes the source plate's place in its weld's pair. The new
						// weld gets cloned start and end segments and the same throat.
						var weldedBeam = plate.Parent as IConnectedBeam;
						if (weldedBeam != null)
						{
							var testWeld = weldedBeam.Owner.GetWelds()?.FirstOrDefault(w => w.GetPlates().Contains(plate));

							if (testWeld != null)
							{
								var commonPlate = (IPlate)testWeld.GetPlates()[1]; var plateOld = (IPlate)testWeld.GetPlates()[0];

								IWeld c1Weld = plate == commonPlate ?
									weldedBeam.Connection.CreateConnectedWeld(plateOld, cutPlate) : weldedBeam.Connection.CreateConnectedWeld(cutPlate, commonPlate);

								var testGeo = testWeld.GetGeometry();
								var newGeo = new WeldGeometry();
								newGeo.SetStartSegments(testGeo.GetStartSegments().Clone());
								newGeo.SetEndSegments(testGeo.GetEndSegments().Clone());

								c1Weld.SetGeometry(newGeo);
								c1Weld.SetThroat(testWeld.GetThroat());
							}
						}
					}
				}
				else
				{
					if (clickedBeam.IsSupportedOnEdge())
					{
						throw new ConnectionException(ExceptionHelper.EndCutCutBeamResultIsEmptyRegion());
					}

					throw new ConnectionException(ExceptionHelper.IntersectBeamEndResultIsEmptyRegion());
				}
			}

			if (regions.Length != 0 && clickedBeam != null)
			{
				ConnectedBeamTools.UpdateBeamInfoMember(clickedBeam);
			}

			var intersectGeo = new List<IPolyLine2D>();

			// Collects where each contour polygon crosses the chosen contour. When there is no
			// crossing and holes exist, the crossings with each hole are used instead.
			foreach (var p in contourPolygons)
			{
				IPolyLine2D pline = p.ToPolyLine();
				var inters = junctionRegionOnPlate.Contour.Intersect(pline, 1e-06);

				if (inters.Count == 0 && junctionRegionOnPlate.Holes != null)
				{
					foreach (var region in junctionRegionOnPlate.Holes)
					{
						inters = region.Intersect(pline, 1e-06);

						intersectGeo.AddRange(inters);
					}

					continue;
				}
				intersectGeo.AddRange(inters);
			}
			var pline3D = intersectGeo.Select(p => p.To3D(plate.ParentMcs)).ToList();

			var intersect = new CutResult();
			intersect.Plate = plate;
			intersect.LineIntersect3D = pline3D;

			handle = intersect;

			return 1;
		}
	}
}
