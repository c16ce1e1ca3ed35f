/*
 * Finds which of a beam's plates a ray hits first, orders beams by segment id, detects welds on a
 * beam's plates, turns a direction into two angles, and places a pinned joint along a beam from
 * the weighted centre of its bolts. Both plate searches intersect each plate surface with a line
 * and keep only hits inside the plate outline and ahead of the line's point. They return the
 * nearest such plate. CalculatePinnedJointPos uses CalculateCenterOfBolts and reads an origin
 * result as no bolts, returning zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using GALVENO;
using GALVENO.Geometry3D;
using CI.Mathematics;
using SyneLin.Connections.Model;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands {
	public static partial class ConnectedBeamTools {
		/// <summary>
		/// Gets the closest plate of <paramref name="beam"/> hit by <paramref name="line"/> in its direction
		/// </summary>
		static internal IPlate FindClosestPlateAlongLine(StraightLine line, IConnectedBeam beam) {
			var plates = beam.GetPlates().Values;
			List<Tuple<double, IPlate>> sortedDistances = new List<Tuple<double, IPlate>>();
			foreach (var plate in plates) {
				Point3D intersectionPoint = GeomOperation.Intersection(plate.Surface, ref line);
				// The hit is tested against the plate outline with 0.0001 tolerances. Any result
				// other than Undefined or OutSide is kept.
				IntersectionResults position = GeomOperation.IsInside(plate.Geometry.Region, intersectionPoint.ToIPoint3D(), 0.0001, 0.0001, false);
				if (position != IntersectionResults.Undefined && position != IntersectionResults.OutSide) {
					Vector3D vIntersection = intersectionPoint - line.Point;
					double SP = Vector3D.DotProduct(line.Direction, vIntersection);
					// Only hits strictly ahead of line.Point count. For direction (1,0,0) and a
					// hit offset of (-2,0,0), SP is -2 and the plate is skipped.
					if (SP > 0) {
						sortedDistances.Add(Tuple.Create(vIntersection.Length, plate));
					}
				}
			}
			if (sortedDistances.Count == 0) {
				return null;
			}

			// The list is non-empty here, so the plate with the shortest distance is returned.
			return sortedDistances.MinByOrDefault(t => t.Item1).Item2;
		}

		/// <summary>
		/// Gets the closest plate of <paramref name="beam"/> hit by any line in <paramref name="lines"/> in its direction
		/// </summary>
		static internal IPlate FindClosestPlateAlongLines(IList<StraightLine> lines, IConnectedBeam beam) {
			var plates = beam.GetPlates().Values;
			List<Tuple<double, IPlate>> sortedDistances = new List<Tuple<double, IPlate>>();
			foreach (var plate in plates) {
				// Every line is tested against every plate, so a plate can be listed once per line
				// that hits it. Only the smallest distance decides the result.
				for (int iLine = lines.Count - 1; iLine >= 0; iLine--) {
					StraightLine line = lines[iLine];
					Point3D intersectionPoint = GeomOperation.Intersection(plate.Surface, ref line);
					IntersectionResults position = GeomOperation.IsInside(plate.Geometry.Region, intersectionPoint.ToIPoint3D(), 0.0001, 0.0001, false);
					if (position != IntersectionResults.Undefined && position != IntersectionResults.OutSide) {
						Vector3D vIntersection = intersectionPoint - line.Point;
						double SP = Vector3D.DotProduct(line.Direction, vIntersection);
						if (SP > 0) {
							sortedDistances.Add(Tuple.Create(vIntersection.Length, plate));
						}
					}
				}
			}
			if (sortedDistances.Count == 0) {
				return null;
			}

			return sortedDistances.MinByOrDefault(t => t.Item1).Item2;
		}

		/// <summary>
		/// Returns -1, 0 or 1 by segment id, so it can be passed to List.Sort as a Comparison.
		/// </summary>
		public static int CompareBeamSegmentsById(IConnectedBeam beam1, IConnectedBeam beam2) {
			if (GetBeamSegmentId(beam1) < GetBeamSegmentId(beam2)) {
				return -1;
			}

			if (GetBeamSegmentId(beam1) > GetBeamSegmentId(beam2)) {
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Indicates if this member is linked directly to other member via weld.
		/// </summary>
		/// <remarks>
		/// It is necessary to check member joint propertie becouse of master member on T shaped joints
		/// </remarks>
		public static bool IsBeamWelded(IConnectedBeam beam) {
			// Without a member joint, the beam counts as welded if any of its plates is the second
			// plate of one of that plate's welds.
			if (beam.MemberJoint == null) {
				foreach (var plate in beam.GetPlates().Values) {
					IList<IWeld> weldc = plate.Welds;
					for (int i = 0; i < weldc.Count; i++) {
						if (weldc[i].Plates[1].Equals(plate)) {
							return true;
						}
					}
				}

				return false;
			} else {
				// With a member joint, the joint's plates are checked instead. A weld counts only
				// when its first plate has a different id from the plate being checked.
				IDictionary<int, IPlate> plates = beam.MemberJoint.GetPlates();

				foreach (var pl in plates) {
					IPlate plate = pl.Value;
					var weldsPlate = plate.Welds;
					for (int i = 0; i < weldsPlate.Count; i++) {
						if (weldsPlate[i].Plates[1].Equals(plate)) {
							if (weldsPlate[i].Plates[0].GetId() != plate.GetId()) {
								return true;
							}
						}
					}
				}

				return false;
			}
		}

		public static void GetAngles(IPoint3D beginPt, IPoint3D endPt, out Vector3D dirVect, out double alpha, out double beta) {
			// Vector3D is a struct, so the normalisation in the overload does not change the
			// dirVect returned here.
			dirVect = endPt.Diff(beginPt);
			GetAngles(dirVect, out alpha, out beta);
		}

		public static void GetAngles(Vector3D dirVect, out double alpha, out double beta) {
			// alpha is the angle in the XY plane measured from +X, and beta is the elevation above
			// that plane. Axis-aligned directions are caught first with a 1e-06 tolerance. For
			// example, (0,0,-1) gives alpha 0 and beta -π/2, and (-1,0,0) gives alpha π and beta
			// 0.
			dirVect.Normalize();
			bool bX = Math.Abs(dirVect.X) < 1e-06;
			bool bY = Math.Abs(dirVect.Y) < 1e-06;
			bool bZ = Math.Abs(dirVect.Z) < 1e-06;
			if (bY && bX) {
				alpha = 0;
				if (dirVect.Z > 0) {
					beta = Math.PI / 2;
				} else {
					beta = -(Math.PI / 2);
				}

				return;
			} else if (bY && bZ) {
				alpha = 0;
				if (dirVect.X > 0) {
					beta = 0;
				} else {
					alpha = Math.PI;
					beta = 0;
				}

				return;
			} else if (bX && bZ) {
				beta = 0;
				if (dirVect.Y > 0) {
					alpha = Math.PI / 2;
				} else {
					alpha = -(Math.PI / 2);
				}

				return;
			} else {
				alpha = Math.Atan2(dirVect.Y, dirVect.X);
				// When Y is almost zero, alpha snaps to 0 or π and |X| is the horizontal length.
				// For example, (-1,0,1)/√2 gives alpha π and beta π/4.
				if (Math.Abs(dirVect.Y) < 1e-09) {
					alpha = MathUtils.IsGreater(dirVect.X, 0.0, 1e-10) ? 0 : (Math.PI);
					beta = Math.Atan2(dirVect.Z, Math.Abs(dirVect.X));
					return;
				}

				// For (1,1,√2)/2, alpha is π/4, div is √2/2, and beta is atan2(√2/2, √2/2), which
				// is π/4.
				double div = Math.Sqrt(dirVect.X * dirVect.X + dirVect.Y * dirVect.Y);
				beta = Math.Atan2(dirVect.Z, div);
				// Folds -π onto π, so alpha stays in (-π, π].
				if (MathUtils.NearEqual(alpha, Math.PI, 1e-06) || MathUtils.NearEqual(-alpha, Math.PI, 1e-6)) {
					alpha = Math.PI;
				}

				return;
			}
		}

		/// <summary>
		/// Calculates jointPos for beam for conversion to Model1 from Model2.
		/// </summary>
		public static double CalculatePinnedJointPos(IConnectionModel model, IConnectedBeam beam) {
			Point3D jointPos = CalculateCenterOfBolts(model, beam);
			// An origin centre means no connector weight was found, so the position is 0.
			if (jointPos.IsZero(1e-09)) {
				return 0d;
			}

			// relPos.X, the joint's X in the beam end's local system, is the fallback result.
			Point3D relPos = beam.GetEnd().InverseTransform(jointPos);

			if (MathUtils.NearEqual(beam.GetRelativeLength(), 1, 1e-10) &&
				beam.CentrelLine.Segments[0] is ILineSegment3D line) {
				// we have here straight member
				Point3D projPt = GeomOperation.Projection(jointPos + (-beam.GetEnd().AxisX), line);
				double jointParam = 0;
				if (beam.CentrelLine.TryGetCurveParam(projPt.ToIPoint3D(), ref jointParam, 0.0001)) {
					double lineLenght = beam.CentrelLine.Length;
					relPos.X = jointParam * lineLenght;
				}
			}

			return relPos.X;
		}

		/// <summary>
		/// Calculates the weighted center of the bolts on the plates of the beam.
		/// </summary>
		public static Point3D CalculateCenterOfBolts(IConnectionModel model, IConnectedBeam beam) {
			List<int> plates2Ids = beam.GetPlates().Values.Select((p) => p.GetId()).ToList();
			// Sorting is required for the BinarySearch below.
			plates2Ids.Sort();
			double sumX = 0;
			double sumY = 0;
			double sumZ = 0;
			double sumWeight = 0;
			foreach (var grid in model.GetTopologyOperator().GetFastenerGrids()) {
				foreach (var gridPart in grid.GetGridParts()) {
					if (plates2Ids.BinarySearch(gridPart.GetPlate().GetId()) >= 0) {
						// Each matching grid part adds all connectors of its grid once, weighted
						// by connector count, in the grid's transformed coordinates.
						foreach (var settings in grid.GetConnectors()) {
							Point3D pt = settings.GetPosition().ToPoint3D();

							Point3D relPt = grid.GetCoordinateSystem().Transform(pt);
							sumWeight += settings.GetConnectorCount();
							sumX += relPt.X * settings.GetConnectorCount();
							sumY += relPt.Y * settings.GetConnectorCount();
							sumZ += relPt.Z * settings.GetConnectorCount();
						}
					}
				}
			}

			// With no connectors the origin is returned, which CalculatePinnedJointPos treats as
			// no joint.
			if (Math.Abs(sumWeight) < 1e-09) {
				return new Point3D();
			}

			return new Point3D(sumX / sumWeight, sumY / sumWeight, sumZ / sumWeight);
		}
	}
}
