/*
 * Extension methods on the connection model that remove plates and welds, classify beam
 * cross-sections, shift a whole model by a vector, look up fastener grids by plate or beam, and
 * find places where plates touch or meet but carry no weld. The removal helpers keep three places
 * in step: each weldable's own weld list, the parent part's collections and the model-level
 * dictionaries. Missing-weld detection starts in GetConnectedPlatesWithMissingWelds, which builds
 * three groups of plate pairs. CalcMissingWelds then runs plateCombinations on each pair in both
 * orders, sharing one clipping controller and one result list. plateCombinations calls
 * MeasureOverlap and GetCoplanarEdgeWelds, and the resulting MissingWeldInfo records use 1-based
 * edge numbers, with 0 where no edge is given.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Material;
using ClipperLib;
using SyneLin.Connections.Data;
using SyneLin.Connections.Structure;
using SyneLin.Connections.Wrapper;
using SyneLin.OpenModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.Connections.Model
{
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Libraries.Material;
	using Point3D = System.Windows.Media.Media3D.Point3D;
	using Vector3D = System.Windows.Media.Media3D.Vector3D;

	public static class ConnectionModelExtensions
	{
		/// <summary>
		/// Walks the plate's weld list from the end because RemovePlateWeld takes each weld out of
		/// the weld lists of both welded parts, which includes this list when the plate is one of
		/// them; a forward index would skip the entry that moves into the freed slot.
		/// </summary>
		public static void RemovePlateWelds(this IConnectionModel model, IPlate modifPlate)
		{
			for (int i = modifPlate.Welds.Count - 1; i >= 0; i--)
			{
				RemovePlateWeld(model, modifPlate.Welds[i]);
			}
		}

		/// <summary>
		/// Detaches a weld everywhere it is registered: from the weld lists of the first two
		/// weldables it reports, then from the model's weld dictionary keyed by the weld's Id. It
		/// expects the weld to report at least two weldables.
		/// </summary>
		public static void RemovePlateWeld(this IConnectionModel model, IWeld w)
		{
			bool res1 = w.GetWeldables()[0].Welds.Remove(w);
			bool res2 = w.GetWeldables()[1].Welds.Remove(w);
			model.GetWelds().Remove(w.Id);
		}

		/// <summary>
		/// Removes a plate together with what hangs on it: first its fasteners, then, when it has a
		/// parent part, every parent weld that lists the plate as a weldable and the plate's entry
		/// in the parent's plate collection, and last the plate's entry in the model. The parent
		/// collection is keyed by Id while the model collection is keyed by GlobalId.
		/// </summary>
		public static void RemovePlate(this IConnectionModel model, IPlate plate)
		{
			model.RemovePlateFasteners(plate);
			if (plate.Parent != null)
			{
				// ToArray takes a snapshot so RemoveWeld can change the parent's weld collection
				// while this loop walks it.
				foreach (var weld in plate.Parent.GetWelds().ToArray())
				{
					var w = weld;
					if (w.Value.GetWeldables().Contains(plate))
					{
						plate.Parent.RemoveWeld(w.Value);
					}
				}

				plate.Parent.GetPlates().Remove(plate.Id);
			}

			bool modelRes = model.GetPlates().Remove(plate.GlobalId);
		}

		/// <summary>
		/// True only for the SHSec and CHSec section types; a beam without a cross-section counts
		/// as not a tube.
		/// </summary>
		public static bool IsTube(this IConnectedBeam member)
		{
			if (member.GetCrossSection() != null)
			{
				return member.GetCrossSection().Type == CrossSectionType.SHSec || member.GetCrossSection().Type == CrossSectionType.CHSec;
			}

			return false;
		}

		/// <summary>
		/// Widens the IsTube test with the R and RHS types; a missing cross-section gives false.
		/// </summary>
		public static bool IsHollowSection(this IConnectedBeam member)
		{
			if (member.GetCrossSection() != null)
			{
				return member.GetCrossSection().Type == CrossSectionType.SHSec ||
					member.GetCrossSection().Type == CrossSectionType.CHSec ||
					member.GetCrossSection().Type == CrossSectionType.R ||
					member.GetCrossSection().Type == CrossSectionType.RHS;
			}

			return false;
		}

		public static bool IsTimberSection(this IConnectedBeam member)
		{
			var section = member.GetCrossSection();
			if (section == null)
			{
				return false;
			}

			return section.Type == CrossSectionType.TimberBeamRectangle;
		}

		/// <summary>
		/// IsRod
		/// </summary>
		/// <param name="member"></param>
		/// <returns></returns>
		public static bool IsRod(this IConnectedBeam member)
		{
			// Here a rod is a P-type section whose first component has a ShapeO shape and a steel
			// material; every other case, including a missing section, yields false.
			if (member.GetCrossSection() != null)
			{
				if (member.GetCrossSection().Type == CrossSectionType.P)
				{
					if (member.GetCrossSection().Components[0].Part.Shape is ShapeO)
					{
						return member.GetCrossSection().Components[0].Part.Material is IMatSteel;
					}
				}
			}

			return false;
		}

		public static bool IsWingel(this IConnectedBeam member)
		{
			// Null-conditional access leaves type null when the beam has no section, and null
			// equals none of the listed types, so such a beam is not reported.
			var type = member.GetCrossSection()?.Type;
			return type == CrossSectionType.WL || type == CrossSectionType.UserWL || type == CrossSectionType.LL || type == CrossSectionType.UserLL || type == CrossSectionType.LLu;
		}

		public static bool IsU(this IConnectedBeam member)
		{
			// Uses the same null handling as IsWingel: no section means false.
			var type = member.GetCrossSection()?.Type;
			return type == CrossSectionType.UPE || type == CrossSectionType.U || type == CrossSectionType.UUser || type == CrossSectionType.UUUser || type == CrossSectionType.UOther;
		}

		public static IEnumerable<IWeld> GetStandardWelds(this IEnumerable<IWeld> source)
		{
			// Keeps welds whose WeldType value has bit 256 cleared; the enum is cast to int so the
			// bit can be tested. The filter is lazy and runs again on each enumeration.
			return source.Where(cw => ((int)cw.WeldType & 256) == 0);
		}

		public static IEnumerable<IIntermittentWeld> GetIntermittentWelds(this IEnumerable<IWeld> source)
		{
			// Selects welds by their runtime type implementing IIntermittentWeld, independent of
			// the WeldType bit tested by GetStandardWelds.
			return source.OfType<IIntermittentWeld>();
		}

		/// <summary>
		/// Move model by vector
		/// </summary>
		/// <param name="model"></param>
		/// <param name="vector"></param>
		public static void MoveModel(this IConnectionModel model, System.Windows.Media.Media3D.Vector3D vector)
		{
			// Geometry3D move operations take the GALVENO vector type, so the WPF vector is
			// converted once and reused for welds, plate centroids and block centroids.
			var translationVector = new GALVENO.Geometry3D.Vector3D(vector.X, vector.Y, vector.Z);

			//reconstruction weld
			for (int i = model.GetWelds().Count - 1; i >= 0; i--)
			{
				// The loop only rewrites weld geometry and never adds or removes entries, so
				// indexing with ElementAt stays in range.
				var w = model.GetWelds().ElementAt(i);

				IWeld weld = w.Value;
				// Both weld lines are shifted on the clone, and SetWeldGeometry then installs the
				// moved geometry on the original weld.
				IWeld weldCopy = weld.Clone();
				GeomOperation.Move(weldCopy.WeldGeometry.FirstLine, translationVector);
				GeomOperation.Move(weldCopy.WeldGeometry.SecondLine, translationVector);
				weld.SetWeldGeometry(weldCopy.WeldGeometry);
			}

			//move beam contours
			foreach (var member in model.GetConnectedBeams())
			{
				member.Value.MoveContour(vector);
			}

			// Move connectors
			foreach (var f in model.GetConnectorGrids())
			{
				// Translate receives the shifted origin (old origin plus vector), not the vector
				// itself; the cast requires each grid matrix to be a Matrix44.
				Point3D t = f.Value.Matrix.Origin.ToPoint3D();
				t = Point3D.Add(t, vector);

				((Matrix44)f.Value.Matrix).Translate(t);
			}

			foreach (var part in model.GetStructuralParts().Values)
			{
				// The exact-type test moves only parts whose runtime type is Plate, so subclasses
				// of Plate stay where they are. For moved plates both the centroid and the matrix
				// origin shift, and OplGuid is cleared.
				if (part.GetType() == typeof(Plate))
				{
					Plate plate = part as Plate;
					Point3D t = plate.Matrix.Origin.ToPoint3D();
					GeomOperation.Move(plate.Centroid, translationVector);
					t = Point3D.Add(t, vector);
					((Matrix44)plate.Matrix).Translate(t);
					plate.OplGuid = null;
				}
			}

			foreach (var modelBlock in model.GetConcreteBlocks())
			{
				// Concrete blocks get the same centroid and matrix-origin shift as plates.
				Point3D t = modelBlock.Value.Matrix.Origin.ToPoint3D();
				GeomOperation.Move(modelBlock.Value.Centroid, translationVector);
				t = Point3D.Add(t, vector);
				((Matrix44)modelBlock.Value.Matrix).Translate(t);
			}
		}

		public static IEnumerable<IFastenerGrid> GetConnectorGridByPlate(this IConnectionModel model, IPlate plate)
		{
			var result = new List<IFastenerGrid>();
			foreach (var grid in model.GetConnectorGrids())
			{
				// For plates owned by a timber gusset, timber connecting plate or fin plate
				// wrapper, any part of a grid may reference the plate; for all other plates only
				// the grid's first part counts.
				if (plate.Owner is TimberGussetPlateWrp || plate.Owner is TimberConnectingPlateWrp || plate.Owner is FinPlateParamWrp)
				{
					if (grid.Value.GetAllParts().Any(part => part.Plate != null && part.Plate.Equals(plate)))
					{
						result.Add(grid.Value); //there are places that need connections grid of timber gusset or timber connecting plates, that's why this case differs
					}

					continue;
				}

				if (grid.Value.GetAllParts()[0].Plate?.Equals(plate) == true)
				{
					result.Add(grid.Value);
				}
			}

			// No match returns null rather than an empty sequence, so callers must test for null.
			if (result.Count == 0)
			{
				return null;
			}

			return result;
		}

		/// <summary>
		/// Collects each grid in which any part references the plate; the break keeps a grid from
		/// being added twice when several of its parts hold the same plate. Like
		/// GetConnectorGridByPlate, it returns null instead of an empty list when nothing matches.
		/// </summary>
		public static IEnumerable<IFastenerGrid> GetConnectorGridsConnectingThePlate(this IConnectionModel model, IPlate plate)
		{
			var result = new List<IFastenerGrid>();
			foreach (var grid in model.GetConnectorGrids())
			{
				foreach (var part in grid.Value.GetAllParts())
				{
					if (part.Plate != null && part.Plate.Equals(plate))
					{
						result.Add(grid.Value);
						break;
					}
				}
			}

			if (!result.Any())
			{
				return null;
			}

			return result;
		}

		/// <summary>
		/// Matches a grid when any part's plate has the beam as its parent; for a
		/// MemberInSubstructure the wrapped Member is accepted too. Unlike the two plate lookups,
		/// this returns an empty list when nothing matches.
		/// </summary>
		public static IEnumerable<IFastenerGrid> GetFastenerGridsOnBeam(this IConnectionModel model, IConnectedBeam beam)
		{
			List<IFastenerGrid> result = new List<IFastenerGrid>();
			MemberInSubstructure msb = beam as MemberInSubstructure;
			IConnectedBeam beamInSupport = beam is MemberInSubstructure ? msb.Member : null;
			foreach (var grid in model.GetConnectorGrids())
			{
				foreach (var part in grid.Value.GetAllParts())
				{
					var compoundPart = part.Plate?.Parent;
					if (compoundPart != null && (compoundPart.Equals(beam) || compoundPart.Equals(beamInSupport)))
					{
						result.Add(grid.Value);
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Maps each connector's GlobalId to the plates of its grid, in part order. All connectors
		/// of one grid share the same list instance, so a change made through one connector is seen
		/// by all of them; a GlobalId that occurs twice makes Dictionary.Add throw
		/// ArgumentException.
		/// </summary>
		public static IDictionary<int, IList<IPlate>> GetFastenerPlates(this IConnectionModel model)
		{
			IDictionary<int, IList<IPlate>> dictionaryFastener = new Dictionary<int, IList<IPlate>>();
			foreach (var grid in model.GetConnectorGrids())
			{
				IList<IPlate> plates = new List<IPlate>();
				foreach (var part in grid.Value.GetAllParts())
				{
					// Part.Plate is added as it is, so a part without a plate becomes a null
					// entry.
					plates.Add(part.Plate);
				}

				foreach (var connector in grid.Value.GetConnectors())
				{
					dictionaryFastener.Add(connector.GlobalId, plates);
				}
			}
			return dictionaryFastener;
		}

		/// <summary>
		/// Get all plate connected to beam with missing welds according to OSS geometry
		/// </summary>
		/// <param name="model"></param>
		/// <param name="plateDistanceTolerance"></param>
		/// <param name="plateParallelTolerance"></param>
		/// <returns></returns>
		public static IEnumerable<MissingWeldInfo> GetConnectedPlatesWithMissingWelds(this IConnectionModel model,
			double plateDistanceTolerance = 1.0E-05, double plateParallelTolerance = 1.0E-05)
		{
			// No connected beams means there is nothing to pair, so an empty list is returned at
			// once.
			if (!model.GetConnectedBeams().Any())
			{
				return new List<MissingWeldInfo>();
			}

			var beams = model.GetConnectedBeams();
			// A beam is skipped when its BeamType is Solid, or when it is not Solid but IsRod
			// holds; the plates of skipped beams take part in no pair.
			var skippedBeams = beams.Where(m => m.Value.BeamType != BeamType.Solid ? m.Value.IsRod() : true);
			var skippedPlates = skippedBeams.SelectMany(m => m.Value.GetPlates().Values).ToList();
			var beamPlates = model.GetConnectedBeams().Except(skippedBeams).SelectMany(m => m.Value.GetPlates().Values).ToList();

			// Model plates that belong neither to the remaining beams nor to the skipped beams
			// form the free-standing group.
			var otherPlates = model.GetPlates().Values.Except(beamPlates).Except(skippedPlates).ToList();

			// Builds each unordered pair once: index i runs up to Count - 2 and is paired with
			// every later plate, so three plates A, B, C yield (A,B), (A,C) and (B,C). Pairs whose
			// plates share a parent are dropped, so plates on one beam are never checked against
			// each other.
			IEnumerable<(IPlate, IPlate)> beamPlatesPair = Enumerable.Range(0, beamPlates.Count > 0 ? beamPlates.Count - 1 : 0).Select(i => new { i, plate = beamPlates[i] })
				.SelectMany(first => beamPlates.Skip(first.i + 1), (first, second) => new { first, second })
				.Where(pair => pair.first.plate.Parent != pair.second.Parent)
				.Select(pair => (pair.first.plate, pair.second));

			// Same triangular pairing for the free-standing plates, without a parent filter.
			IEnumerable<(IPlate, IPlate)> otherPlatesPair = Enumerable.Range(0, otherPlates.Count > 0 ? otherPlates.Count - 1 : 0).Select(i => new { i, plate = otherPlates?[i] })
				.SelectMany(first => otherPlates?.Skip(first.i + 1), (first, second) => (first.plate, second));

			// Every free-standing plate is paired with every beam plate, and no pair is dropped.
			IEnumerable<(IPlate, IPlate)> otherToBeamPlatesPair = otherPlates.SelectMany(otherPlate => beamPlates, (otherPlate, beamPlate) => (otherPlate, beamPlate));

			ICollection<IWeld> welds = model.GetWelds().Values;
			ICollection<IFastenerGrid> connectorGrids = model.GetConnectorGrids().Values;

			// Each group runs with its own result list, so the duplicate checks inside
			// plateCombinations only see findings from the same group. The returned order is beam
			// pairs, then free-to-beam pairs, then free pairs.
			var missingWelds1 = CalcMissingWelds(beamPlatesPair, ref welds, ref connectorGrids, plateDistanceTolerance, plateParallelTolerance);
			var missingWelds2 = CalcMissingWelds(otherPlatesPair, ref welds, ref connectorGrids, plateDistanceTolerance, plateParallelTolerance);
			var missingWelds3 = CalcMissingWelds(otherToBeamPlatesPair, ref welds, ref connectorGrids, plateDistanceTolerance, plateParallelTolerance);

			return missingWelds1.Concat(missingWelds3).Concat(missingWelds2);
		}

		/// <summary>
		/// Runs plateCombinations on each pair twice, once with each plate as plate1, because the
		/// test is asymmetric: plate1 supplies the edges and plate2 the face or region they are
		/// checked against. Both calls share the result list, so the second direction sees what the
		/// first recorded, and alreadyExistingWelds lives for the whole group. A single
		/// ClipperController serves every clip, and each use clears it first.
		/// </summary>
		private static IEnumerable<MissingWeldInfo> CalcMissingWelds(IEnumerable<(IPlate plate1, IPlate plate2)> platesCollection
			, ref ICollection<IWeld> weldCollection, ref ICollection<IFastenerGrid> fastenerGridCollection, double plateDistanceTolerance, double plateParallelTolerance)
		{
			IList<MissingWeldInfo> result = new List<MissingWeldInfo>();
			IList<(ICompoundConnectionPart, IPlate)> alreadyExistingWelds = new List<(ICompoundConnectionPart, IPlate)>();
			ClipperController intersection = new ClipperController(5, 100000000, false);
			intersection.PreserveCollinear = false;
			ClipperController clipperControllerEx = intersection;

			foreach (var plates in platesCollection)
			{
				(IPlate plate1, IPlate plate2) tup = plates;
				IPlate plate = tup.plate1;
				IPlate plate2 = tup.plate2;
				plateCombinations(plate, plate2, clipperControllerEx, ref result, ref weldCollection, ref fastenerGridCollection, ref alreadyExistingWelds, plateDistanceTolerance, plateParallelTolerance);
				plateCombinations(plate2, plate, clipperControllerEx, ref result, ref weldCollection, ref fastenerGridCollection, ref alreadyExistingWelds, plateDistanceTolerance, plateParallelTolerance);
			}

			return result;
		}

		/// <summary>
		/// Decides whether plate1 and plate2 need a weld and appends records to resultList.
		/// Parallel plates are checked for face-to-face contact (mid-planes exactly half the summed
		/// thicknesses apart) or for shared material (mid-planes closer than that). Non-parallel
		/// plates are checked edge by edge for a plate1 edge lying against plate2. Existing welds,
		/// fastener grids and earlier findings suppress a record.
		/// </summary>
		private static void plateCombinations(IPlate plate1, IPlate plate2, ClipperController intersection, ref IList<MissingWeldInfo> resultList,
			ref ICollection<IWeld> weldCollection, ref ICollection<IFastenerGrid> fastenerGridCollection, ref IList<(ICompoundConnectionPart, IPlate)> alreadyExistingWelds,
			double plateDistanceTolerance, double plateParallelTolerance)
		{
			double distance1 = 0;
			double distance2 = 0;

			// The angle tolerance here is fixed; the plateParallelTolerance argument is used only
			// for edge directions in the non-parallel branch.
			if (plate1.IsParallel(plate2, 1.7453292519057202e-05))
			{
				// Any weld listing both plates among its weldables blocks the whole parallel case,
				// as does an earlier finding for the pair in either order.
				var existingWelds = weldCollection?.Where(w => (w.GetWeldables().Contains(plate1) && w.GetWeldables().Contains(plate2)) || (w.GetWeldables().Contains(plate2) && w.GetWeldables().Contains(plate1)));
				var existingMissingWelds = resultList.Where(m => (m.Plate1 == plate1 && m.Plate2 == plate2) || (m.Plate1 == plate2 && m.Plate2 == plate1));
				if (!existingWelds.Any() && !existingMissingWelds.Any())
				{
					Point3D planePoint = plate2.GetPlane().Point;
					double distance = Math.Abs(GeomOperation.GetDistance(plate1.GetPlane(), ref planePoint));
					double thickness = plate1.Size * 0.5 + plate2.Size * 0.5;
					// Touching faces: for plates of thickness 0.01 and 0.02 the mid-planes must be
					// 0.015 apart, within 1e-10.
					if (distance.IsEqual(thickness, 1e-10))
					{
						// plate2's outline is projected into plate1's plane coordinates, lifted
						// back to 3D and moved to global coordinates, so its edges lie in plate1's
						// plane and can be compared with plate1's edges.
						IRegion3D projectedRegion = GeomOperation.ConvertTo3D(GeomOperation.ConvertTo2D(plate2.GetProfile(), plate1.GetPlaneCS()));
						GeomOperation.TransformToGCS(plate1.GetPlaneCS(), projectedRegion);
						IEnumerable<ISegment3D> plate1Segments = plate1.GetProfile().GetEdges().Where(s => s is ILineSegment3D);
						IEnumerable<ISegment3D> projectedSegments = projectedRegion.GetEdges().Where(s => s is ILineSegment3D);
						// Every straight edge of plate1 is paired with every straight projected
						// edge; curved segments are ignored.
						foreach (var (segment1, segment2) in plate1Segments.SelectMany(s => projectedSegments, (s1, s2) => (s1, s2)))
						{
							var points = new List<IPoint3D>();
							double relativePosition = 0;
							double tolerance = 0.0001;
							// Collects the endpoints of each edge that lie on the other edge,
							// which gives the ends of the stretch where the two edges overlap.
							if (GeomOperation.IsPointOnSegment(segment1, segment2.StartPoint, ref relativePosition, tolerance, 0.0001, false))
							{
								points.Add(segment2.StartPoint);
							}

							if (GeomOperation.IsPointOnSegment(segment1, segment2.EndPoint, ref relativePosition, tolerance, 0.0001, false))
							{
								points.Add(segment2.EndPoint);
							}

							if (GeomOperation.IsPointOnSegment(segment2, segment1.StartPoint, ref relativePosition, tolerance, 0.0001, false))
							{
								points.Add(segment1.StartPoint);
							}

							if (GeomOperation.IsPointOnSegment(segment2, segment1.EndPoint, ref relativePosition, tolerance, 0.0001, false))
							{
								points.Add(segment1.EndPoint);
							}

							var edgePoints = new List<IPoint3D>();
							// Pairs of collected points closer than 1e-06 are skipped, and a pair
							// is stored only if its first point is not stored yet; exactly two
							// stored points mark a single shared stretch.
							if (points.Count > 1)
							{
								foreach (var pair in Enumerable.Range(0, points.Count - 1).Select(i => new { i, point = points[i] })
									.SelectMany(first => points.Skip(first.i + 1), (first, second) => Tuple.Create(first.point, second)))
								{
									if (!GeomOperation.Distance(pair.Item1, pair.Item2).IsZero(1e-06))
									{
										bool addPoints = true;
										foreach (var edgePoint in edgePoints)
										{
											if (GeomOperation.IsEqual(edgePoint, pair.Item1, 1e-05))
											{
												addPoints = false;
											}
										}

										if (addPoints)
										{
											edgePoints.Add(pair.Item1);
											edgePoints.Add(pair.Item2);
										}
									}
								}
							}

							if (edgePoints.Count == 2)
							{
								IPoint3D startPoint = edgePoints[0];
								IPoint3D endPoint = edgePoints[1];
								// Finds the full plate1 edge and the projected edge containing
								// both ends; the non-short-circuit & evaluates both tests, and
								// relativePosition only receives scratch output.
								ISegment3D edge1 = plate1.GetProfile().GetEdges().FirstOrDefault(s =>
									GeomOperation.IsPointOnSegment(s, startPoint, ref relativePosition, tolerance, 0.0001, false) &
									GeomOperation.IsPointOnSegment(s, endPoint, ref relativePosition, tolerance, 0.0001, false));
								ISegment3D edge2 = projectedSegments.FirstOrDefault(s =>
									GeomOperation.IsPointOnSegment(s, startPoint, ref relativePosition, tolerance, 0.0001, false) &
									GeomOperation.IsPointOnSegment(s, endPoint, ref relativePosition, tolerance, 0.0001, false));
								if (edge1 != null && edge2 != null)
								{
									// The projected edge is matched back to the collinear segment
									// of plate2's own outline, so the recorded index refers to
									// plate2; both indices are shifted to start at 1.
									StraightLine edgeLine = new StraightLine(edge2);
									edge2 = GeomOperation.FindCollinearSegment(plate2.GetProfile().Outline.Segments, edgeLine, ref distance1, 1e-06);
									int edge1Index = GeomOperation.IndexOfSegment(plate1.GetProfile().Outline, edge1) + 1;
									int edge2Index = GeomOperation.IndexOfSegment(plate2.GetProfile().Outline, edge2) + 1;
									var weldMiss = new MissingWeldInfo();
									weldMiss.Plate1 = plate1;
									weldMiss.Plate2 = plate2;
									weldMiss.DetectedWeldLocation = edge1Index;
									weldMiss.DetectedBetweenPlates = edge2Index;
									// Touching faces get a double fillet of size 0, and the method
									// returns after the first shared edge, so one contact yields
									// one record.
									weldMiss.Size = 0;
									weldMiss.Type = WeldTypeCode.DoubleFillet;
									resultList.Add(weldMiss);
									return;
								}
							}
						}
					}
					else if (distance.IsLesser(thickness, 0.001))
					{
						// Plates held together by one fastener grid need no weld; a null grid
						// collection gives null, which is treated as not connected.
						bool? connectedByGrid = fastenerGridCollection?.Any(grid => grid.GetAllParts().Any(p => p.Plate == plate1) && grid.GetAllParts().Any(p => p.Plate == plate2));
						if (connectedByGrid == true)
						{
							return;
						}

						// Both outlines go into plate1's plane coordinates so the clipper can test
						// their 2D overlap.
						IRegion2D region1 = GeomOperation.ConvertTo2D(plate1.GetProfile(), plate1.GetPlaneCS());
						IRegion2D region2 = GeomOperation.ConvertTo2D(plate2.GetProfile(), plate1.GetPlaneCS());
						intersection.Clear();
						intersection.AddRegion(region1, PolyType.ptSubject);
						intersection.AddRegion(region2, PolyType.ptClip);
						if (intersection.GetIntersectionRegions().ToArray().Length != 0)
						{
							// When the regions overlap, the edges of each plate that run inside
							// the other are reported; GetCoplanarEdgeWelds clears and reuses the
							// same controller.
							List<MissingWeldInfo> plate1Welds = GetCoplanarEdgeWelds(plate1, plate2, intersection);
							List<MissingWeldInfo> plate2Welds = GetCoplanarEdgeWelds(plate2, plate1, intersection);
							GALVENO.Extension.AddRange(resultList, plate1Welds);
							GALVENO.Extension.AddRange(resultList, plate2Welds);
							return;
						}
					}
				}
			}
			else
			{
				IConnectedBeam beam1 = plate1.Parent as IConnectedBeam;
				// A plate counts as being on a tube when its parent beam has an SHSec or CHSec
				// section or reports IsTubular.
				bool plate1OnTube = beam1 != null && (beam1.IsTube() || beam1.IsTubular);
				IConnectedBeam beam2 = plate2.Parent as IConnectedBeam;
				bool plate2OnTube = beam2 != null && (beam2.IsTube() || beam2.IsTubular);

				// Outline segments are numbered from 1 in outline order, and these numbers become
				// DetectedWeldLocation.
				IEnumerable<ISegment3D> outlineSegments = plate1.GetProfile().Outline.Segments;
				var numberedSegments = new List<(ISegment3D, int)>();
				int segmentNumber = 1;
				foreach (var segment in outlineSegments)
				{
					numberedSegments.Add((segment, segmentNumber));
					segmentNumber++;
				}

				// Opening edges are numbered after the outline, but only when neither plate sits
				// on a tube.
				if (!(plate1OnTube | plate2OnTube))
				{
					foreach (IPolyLine3D opening in plate1.GetProfile().Openings)
					{
						foreach (var segment in opening.Segments)
						{
							numberedSegments.Add((segment, segmentNumber));
							segmentNumber++;
						}
					}
				}

				var lineSegments = numberedSegments.Where(s => s.Item1 is ILineSegment3D);
				var parallelSegments = new List<(ISegment3D, int)>();
				Vector3D normal = plate2.GetPlane().Normal;
				foreach (var item in lineSegments)
				{
					Vector3D direction = item.Item1.GetDirection();
					// A straight edge counts as parallel to plate2's plane when the absolute dot
					// product of its direction with plate2's normal is zero within
					// plateParallelTolerance.
					if (Math.Abs(Vector3D.DotProduct(normal, direction)).IsZero(plateParallelTolerance))
					{
						parallelSegments.Add(item);
					}
				}

				if (parallelSegments.Count > 0)
				{
					// alreadyExistingWelds holds (parent, plate) pairs already given a tube weld
					// in this group, so a tube parent gets at most one record against a given
					// plate, and two tube plates get none here.
					bool alreadyWelded = alreadyExistingWelds.Any(x => x.Item1 == plate1.Parent && x.Item2 == plate2);
					if (plate1OnTube && (alreadyWelded | plate2OnTube))
					{
						return;
					}

					// Keeps edges whose distance from MeasureOverlap is at most half plate2's
					// thickness, within plateDistanceTolerance; each candidate carries its
					// segment, its number and that distance. Example: an edge of a plate standing
					// on the face of a 0.02-thick plate2 is 0.01 from plate2's mid-plane and
					// passes.
					var candidates = Enumerable.Range(0, parallelSegments.Count)
						.Select(i => new { i, item = parallelSegments[i] })
						.Select(x => new { x, overlap = MeasureOverlap(plate1, plate2, x.item.Item1) })
						.Where(x => x.overlap.IsLesserOrEqual(plate2.Size * 0.5, plateDistanceTolerance))
						.Select(x => (x.x.item.Item1, x.x.item.Item2, x.overlap))
						.ToList();

					for (int index = 0; index < candidates.Count; index++)
					{
						ISegment3D segment = candidates[index].Item1;
						double overlap = candidates[index].Item3;
						int plateIndex = candidates[index].Item2;
						// The non-short-circuit | evaluates both sides: any weld joining the two
						// plates skips every candidate, while a weld whose lines contain this very
						// segment skips only this one. An earlier finding for the pair at the same
						// segment number skips it too.
						var existingWelds = weldCollection?.Where(w => (w.GetWeldables().Contains(plate1) && w.GetWeldables().Contains(plate2)) |
							(w.WeldGeometry.FirstLine.Segments.Contains(segment) || w.WeldGeometry.SecondLine.Segments.Contains(segment)));
						var existingMissingWelds = resultList.Where(m => ((m.Plate1 == plate1 && m.Plate2 == plate2) || (m.Plate1 == plate2 && m.Plate2 == plate1)) & m.DetectedWeldLocation == plateIndex);
						if (existingWelds.Any() || existingMissingWelds.Any())
						{
							continue;
						}

						// Distance zero means the edge lies in plate2's plane. The loop looks for
						// a plate1 edge start point on plate2's outline, a parallel edge ending
						// there, and plate2's outline segment collinear with that edge; if the
						// point lies on that segment, a size-0 double fillet is recorded and the
						// loop stops.
						if (overlap.IsZero(1e-06))
						{
							IEnumerable<ISegment3D> edges = plate1.GetProfile().GetEdges();
							foreach (IPoint3D point in edges?.Select(s => s.StartPoint).Concat(edges?.Select(s => s.StartPoint)).Distinct())
							{
								IntersectionResults position = GeomOperation.IsPointOnPolyline(plate2.GetProfile().Outline, point, 0.001, 0.0001, false);
								if (position != IntersectionResults.NoIntersection && position != IntersectionResults.Undefined)
								{
									var found = parallelSegments.Find(s => s.Item1.StartPoint == point || s.Item1.EndPoint == point);
									// A default tuple from Find means no parallel edge ends at the
									// point.
									if (!found.Equals(default((ISegment3D, int))))
									{
										int edge1Index = GeomOperation.IndexOfSegment(plate1.GetProfile().Outline, found.Item1) + 1;
										StraightLine edgeLine = new StraightLine(found.Item1);
										ISegment3D edge2 = GeomOperation.FindCollinearSegment(plate2.GetProfile().Outline.Segments, edgeLine, ref distance2, 1e-06);
										if (edge2 != null)
										{
											double relativePosition = 0;
											if (GeomOperation.IsPointOnSegment(edge2, point, ref relativePosition, 0.0001, 0.0001, false))
											{
												int edge2Index = GeomOperation.IndexOfSegment(plate2.GetProfile().Outline, edge2) + 1;
												var weldMiss = new MissingWeldInfo();
												weldMiss.Plate1 = plate1;
												weldMiss.Plate2 = plate2;
												weldMiss.DetectedWeldLocation = edge1Index;
												weldMiss.DetectedBetweenPlates = edge2Index;
												weldMiss.Size = 0;
												weldMiss.Type = WeldTypeCode.DoubleFillet;
												resultList.Add(weldMiss);
												break;
											}
										}
									}
								}
							}
						}
						else
						{
							// Otherwise the edge is clipped against plate2's region in plate2's
							// plane coordinates; no overlap returns from the whole method, so
							// candidates after this one are not examined in this direction.
							IRegion2D region2 = GeomOperation.ConvertTo2D(plate2.GetProfile(), plate2.GetPlaneCS());
							IPolyLine2D segmentLine = GeomOperation.ConvertTo2D(new PolyLine3D(new ISegment3D[] { segment }), plate2.GetPlaneCS());
							intersection.Clear();
							intersection.AddRegion(region2, PolyType.ptClip);
							intersection.AddPolyLine(segmentLine, PolyType.ptSubject);
							if (intersection.GetIntersectionRegions().ToArray().Length == 0)
							{
								return;
							}

							// Tube plates are recorded with location 0 and remembered in
							// alreadyExistingWelds; other plates keep their segment number.
							int weldLocation = 0;
							if (plate1OnTube)
							{
								alreadyExistingWelds.Add((plate1.Parent, plate2));
							}
							else
							{
								weldLocation = candidates[index].Item2;
							}

							var weldMiss = new MissingWeldInfo();
							weldMiss.Plate1 = plate1;
							weldMiss.Plate2 = plate2;
							weldMiss.DetectedWeldLocation = weldLocation;
							weldMiss.DetectedBetweenPlates = 0;
							// Size is half plate1's thickness rounded to three decimals: a
							// thickness of 0.012 gives 0.006.
							weldMiss.Size = Math.Round(plate1.Size * 1000.0 * 0.5) / 1000.0;
							weldMiss.Type = WeldTypeCode.Fillet;
							// ExistedInConnectionSoftware is true exactly for tube plates.
							weldMiss.ExistedInConnectionSoftware = plate1OnTube;
							resultList.Add(weldMiss);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the smallest distance from plate2's plane to three points taken at the segment's
		/// start: the point itself and its offsets by half plate1's thickness along plate1's
		/// normal, one toward each face. Only the start point is measured, so the rest of the
		/// segment does not affect the result.
		/// </summary>
		private static double MeasureOverlap(IPlate plate1, IPlate plate2, ISegment3D segment)
		{
			var facePoint1 = new GALVENO.Geometry3D.Point3D(segment?.StartPoint);
			var facePoint2 = new GALVENO.Geometry3D.Point3D(segment?.StartPoint);
			Vector3D offset1 = plate1.GetPlane().Normal;
			Vector3D offset2 = plate1.GetPlane().Normal;
			double halfThickness = plate1.Size * 0.5;
			offset1.Normalize();
			offset2.Normalize();
			offset1 = offset1 * halfThickness;
			offset2 = offset2 * -halfThickness;
			// facePoint1 takes the negative offset and facePoint2 the positive one; both are built
			// from the same start point, so together they cover both faces.
			GeomOperation.Move(facePoint1, ref offset2);
			GeomOperation.Move(facePoint2, ref offset1);
			double centerDistance = Math.Abs(GeomOperation.GetDistance(plate2.GetPlane(), segment?.StartPoint));
			double faceDistance1 = Math.Abs(GeomOperation.GetDistance(plate2.GetPlane(), facePoint1));
			double faceDistance2 = Math.Abs(GeomOperation.GetDistance(plate2.GetPlane(), facePoint2));
			double faceDistance = Math.Min(faceDistance1, faceDistance2);
			return Math.Min(centerDistance, faceDistance);
		}

		/// <summary>
		/// For coplanar overlapping plates, clips each plate1 edge against plate2's region in
		/// plate2's plane coordinates. It records a full-penetration weld at that edge, numbered
		/// from 1 in GetEdges order, when part of the edge runs inside plate2. The clipper is
		/// cleared before each edge, so whatever the caller left in it is discarded.
		/// </summary>
		private static List<MissingWeldInfo> GetCoplanarEdgeWelds(IPlate plate1, IPlate plate2, ClipperController intersection)
		{
			var result = new List<MissingWeldInfo>();
			IRegion2D region2 = GeomOperation.ConvertTo2D(plate2.GetProfile(), plate2.GetPlaneCS());
			List<ISegment3D> edges = plate1.GetProfile().GetEdges().ToList();
			int i = 0;
			while (i < edges.Count)
			{
				IPolyLine2D edgeLine = GeomOperation.ConvertTo2D(new PolyLine3D(new ISegment3D[] { edges[i] }), plate2.GetPlaneCS());
				intersection.Clear();
				intersection.AddRegion(region2, PolyType.ptClip);
				intersection.AddPolyLine(edgeLine, PolyType.ptSubject);
				IRegion2D[] intersectionResult = intersection.GetIntersectionRegions().ToArray();
				if (intersectionResult.Length != 0)
				{
					// Only the first clip result is examined, and a zero-length result is ignored.
					if (!intersectionResult[0].Outline.Length.IsZero(1e-06))
					{
						IRegion3D intersection3D = GeomOperation.ConvertTo3D(intersectionResult[0]);
						GeomOperation.TransformToGCS(plate2.GetPlaneCS(), intersection3D);
						bool checkPlatesWeldEdges = true;
						// An edge piece lying on a line through the start of a parallel plate2
						// outline edge runs along plate2's boundary, so this plate1 edge gets no
						// record; the break leaves only the inner loop, but the flag stays false.
						foreach (ISegment3D edge in intersection3D.GetEdges())
						{
							Vector3D edgeDirection = edge.GetDirection();
							StraightLine firstPointEdgeLine = new StraightLine { Point = edge.StartPoint.ToPoint3D(), Direction = edge.GetDirection() };
							foreach (ISegment3D edge2 in plate2.GetProfile().Outline.Segments)
							{
								if (GeomOperation.AreParallel(edge2.GetDirection(), edgeDirection, 1E-08))
								{
									Point3D edgePoint = edge2.StartPoint.ToPoint3D();
									if (firstPointEdgeLine.GetDistanceFromPoint(ref edgePoint).IsZero(1E-06))
									{
										checkPlatesWeldEdges = false;
										break;
									}
								}
							}
						}

						if (checkPlatesWeldEdges)
						{
							int key = i + 1;
							var weldMiss = new MissingWeldInfo();
							weldMiss.Plate1 = plate1;
							weldMiss.Plate2 = plate2;
							weldMiss.DetectedWeldLocation = key;
							weldMiss.DetectedBetweenPlates = 0;
							// Same rounding as in the non-parallel case: half plate1's thickness
							// to three decimals.
							weldMiss.Size = Math.Round(plate1.Size * 1000.0 * 0.5) / 1000.0;
							weldMiss.Type = WeldTypeCode.FullPenetration;
							var resultElement = weldMiss;
							result.Add(resultElement);
						}
					}
				}

				i++;
			}

			return result;
		}
	}
}
