/*
 * Builds the per-anchor and grid-level geometry for one anchor grid on a concrete block: edge
 * distances to each outline segment, summed anchor shear per load case, that shear projected onto
 * each segment, row spacings, and which anchors are nearest each segment. The methods fill shared
 * dictionaries and lists that later methods read, so call order matters. ConvertToAnchorGeometries
 * must fill ListOfAnchorGeoms first, then ExecuteAnchorGeomCalculations.
 * CalculateGridIntegralShearForces comes before FindGridCriticalSegments, and GetMaxAnchorsSpacing
 * assigns Spacings, which CalculateGridCaValues may read. Most fill steps use Dictionary.Add, so
 * running one twice on the same instance throws on duplicate keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System.Numerics;
using System.Reflection.Emit;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.GeometryCalculations;
using PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger;

namespace PrideZa.ConnectionCheck
{
	public class GridGeometry : IAvcAnchorGeometryData
	{
		public IDictionary<int, IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>>> AvcAreas { get; set; }
		/// <summary>
		/// Per outline segment, the smallest distance from any anchor in the grid to that segment;
		/// CalculateGridCaValues may later overwrite it with a reduced value.
		/// </summary>
		public IDictionary<ISegment3D, double> CaNorm { get; set; }
		/// <summary>
		/// Per segment, the smaller of the grid's minimum distances to the two adjacent segments;
		/// CaPerpMax holds the larger of the two.
		/// </summary>
		public IDictionary<ISegment3D, double> CaPerp { get; set; }
		public IDictionary<ISegment3D, double> CaPerpMax { get; set; }
		public IDictionary<ISegment3D, double> Spacings { get; set; }
		public IDictionary<ISegment3D, double> MinSpacings { get; set; }
		public IDictionary<int, IDictionary<ISegment3D, double>> CaReductionsPerLoadCase { get; set; }
		/// <summary>
		/// Load case id to segment to the grid's summed shear projected onto the in-plane normal of
		/// the segment, rounded to the nearest 100.
		/// </summary>
		public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseIntegralForces { get; set; }
		public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseForceAngles { get; set; }
		public IDictionary<int, IDictionary<ISegment3D, double>> GridLoadCaseIntegralForceEccentricities { get; set; }
		/// <summary>
		/// Load case id to segments marked through SetSegmentTooDistant; a segment marked twice
		/// appears twice.
		/// </summary>
		public IDictionary<int, IList<ISegment3D>> IsLoadCaseGridTooDistantFromSegment { get; set; }
		/// <summary>
		/// Only segments whose CaNorm was reduced get an entry, and it is always true.
		/// </summary>
		public IDictionary<ISegment3D, bool> IsCa1Reduced { get; set; }
		public IOpenAnchorGrid anchorGrid { get; set; }
		private IConcreteBlock concreteBlock { get; set; }
		public IList<AnchorGeometry> ListOfAnchorGeoms { get; set; }
		public IDictionary<int, BoltInternalForces> anchorInternalForcesLoadCases { get; set; }
		public IDictionary<int, Vector3D> gridIntegralForceVecs { get; set; }
		public IPoint3D GridCenterPoint { get; set; }
		public IAnchorageCalcLogger calcLogger { get; set; }

		public GridGeometry(IOpenAnchorGrid anchorGrid, IConcreteBlock concreteBlock, IDictionary<int, BoltInternalForces> anchorInternalForcesLoadCases, IAnchorageCalcLogger calcLogger)
		{
			this.anchorGrid = anchorGrid;
			this.concreteBlock = concreteBlock;
			this.anchorInternalForcesLoadCases = anchorInternalForcesLoadCases;
			ListOfAnchorGeoms = new List<AnchorGeometry>();
			CaNorm = new Dictionary<ISegment3D, double>();
			CaPerp = new Dictionary<ISegment3D, double>();
			CaPerpMax = new Dictionary<ISegment3D, double>();
			CaReductionsPerLoadCase = new Dictionary<int, IDictionary<ISegment3D, double>>();
			AvcAreas = new Dictionary<int, IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>>>();
			CriticalSegmentsLoadCaseIntegralForces = new Dictionary<int, IDictionary<ISegment3D, double>>();
			CriticalSegmentsLoadCaseForceAngles = new Dictionary<int, IDictionary<ISegment3D, double>>();
			IsLoadCaseGridTooDistantFromSegment = new Dictionary<int, IList<ISegment3D>>();
			gridIntegralForceVecs = new Dictionary<int, Vector3D>();
			GridLoadCaseIntegralForceEccentricities = new Dictionary<int, IDictionary<ISegment3D, double>>();
			IsCa1Reduced = new Dictionary<ISegment3D, bool>();
			this.calcLogger = calcLogger;
		}

		/// <summary>
		/// Each anchor gets a distance to every outline segment of its own grid's block. Anchors
		/// whose UniqueId has no entry in anchorsLCS skip SetInternalForces.
		/// </summary>
		public void ExecuteAnchorGeomCalculations(IDictionary<int, IMatrix44> anchorsLCS)
		{
			foreach (var anchor in ListOfAnchorGeoms)
			{
				anchor.EdgeDistances = AnalyticGeometryCalculator.Point2SegmentsDistances(anchor.PositionInGCS, anchor.AnchorGrid.ConcreteBlock.Geometry.Outline.Segments.ToList());

				// The logger flag is true only for the anchor whose UniqueId matches the logger's
				// AnchorId.
				this.calcLogger.Log("EdgeDistances", anchor.EdgeDistances.Select(ag => ag.Value), anchor.Anchor.UniqueId == calcLogger.AnchorId);

				anchorsLCS.TryGetValue(anchor.Anchor.UniqueId, out IMatrix44 lcs);
				if (lcs != null)
				{
					anchor.SetInternalForces(anchorInternalForcesLoadCases, lcs);
				}
			}
		}

		/// <summary>
		/// Convert anchors from user-defined Grid to AnchorGeometries. 
		/// </summary>
		public void ConvertToAnchorGeometries(IList<IOpenAnchorGrid> initialAnchorGrids)
		{
			foreach (IConnector anchor in this.anchorGrid.Fasteners)
			{
				// The first initial grid containing a fastener with the same UniqueId, or null
				// when no grid has one.
				var originalAnchorGrid = initialAnchorGrids.FirstOrDefault(g => g.Fasteners.Any(f => f.UniqueId == anchor.UniqueId));

				ListOfAnchorGeoms.Add(new AnchorGeometry(anchor, this.anchorGrid, originalAnchorGrid));
			}
		}

		/// <summary>
		/// Calculate the average point of all Grid's anchors
		/// </summary>
		public void CalculateGridCenterPoint()
		{
			double x = 0, y = 0, z = 0;
			foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
			{
				x += anchor.FlattenPositionInGCS.X;
				y += anchor.FlattenPositionInGCS.Y;
				z += anchor.FlattenPositionInGCS.Z;
			}
			// Plain average of the flattened positions; anchors at (0,0,0) and (200,0,0) give
			// (100,0,0). With no anchors every coordinate is 0/0, which is NaN.
			GridCenterPoint = new Point3D(x / ListOfAnchorGeoms.Count, y / ListOfAnchorGeoms.Count, z / ListOfAnchorGeoms.Count);
		}

		/// <summary>
		/// Checks if given segment is critical for anchors in Grid with given loadcase ID
		/// </summary>
		public bool IsSegmentCritical(ISegment3D segment, int loadCaseId)
		{
			// If the load case has no entry, the out value is null and the next line dereferences
			// it.
			CriticalSegmentsLoadCaseIntegralForces.TryGetValue(loadCaseId, out IDictionary<ISegment3D, double> segmentIntegralForceDict);
			segmentIntegralForceDict.TryGetValue(segment, out double criticalSegmentForce);
			// Because FindGridCriticalSegments rounds to hundreds, a projected force below 50
			// rounds to 0 and the segment is not critical. A force of 149 rounds to 100 and is
			// critical.
			return criticalSegmentForce > 0;
		}

		/// <summary>
		/// Mark that the grid is too distant from given segment for given loadcase
		/// </summary>
		public void SetSegmentTooDistant(int loadCase, ISegment3D segment)
		{
			if (IsLoadCaseGridTooDistantFromSegment.TryGetValue(loadCase, out IList<ISegment3D> segments))
			{
				segments.Add(segment);
				IsLoadCaseGridTooDistantFromSegment[loadCase] = segments;
			}
			else
			{
				IsLoadCaseGridTooDistantFromSegment.Add(loadCase, new List<ISegment3D>() {  segment });
			}
		}

		/// <summary>
		/// Calculate a total shear force of all anchors in Grid, delivered by load case
		/// </summary>
		public void CalculateGridIntegralShearForces()
		{
			// Each anchor must have an InternalForcesGCS entry for every load case key, or the
			// indexer throws.
			foreach (int loadCaseId in anchorInternalForcesLoadCases.Keys)
			{
				Vector3D integralForceVector = new Vector3D();
				foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
				{
					integralForceVector += anchor.InternalForcesGCS[loadCaseId];
				}
				gridIntegralForceVecs.Add(loadCaseId, integralForceVector);
			}
		}

		/// <summary>
		/// Calculate critical segments of Concrete Block, with concern to anchor grid
		/// </summary>
		public void FindGridCriticalSegments()
		{
			foreach (int loadCase in anchorInternalForcesLoadCases.Keys)
			{
				IDictionary<ISegment3D, double> criticalIntForceValues = new Dictionary<ISegment3D, double>();
				IDictionary<ISegment3D, double> criticalIntForceAngles = new Dictionary<ISegment3D, double>();
				// The segment loop needs CalculateGridIntegralShearForces to have stored this load
				// case's vector.
				gridIntegralForceVecs.TryGetValue(loadCase, out Vector3D gridForceVec);
				Vector3D crtBlockNorm = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);

				foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
				{
					// The vector product with the block normal gives a direction in the block
					// plane perpendicular to the segment. Its sign depends on the segment's
					// orientation.
					Vector3D segVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment) * crtBlockNorm;
					double intForceValue = gridForceVec | segVec.Normalize;
					double angle = AnalyticGeometryCalculator.GetAngleBetweenVectors(gridForceVec, segVec, false);
					// Math.Round uses banker's rounding, so 50 gives 0 and 150 gives 200.
					criticalIntForceValues.Add(segment, Math.Round(intForceValue / 100, 0) * 100);
					criticalIntForceAngles.Add(segment, angle);
				}
				CriticalSegmentsLoadCaseIntegralForces.Add(loadCase, criticalIntForceValues);
				CriticalSegmentsLoadCaseForceAngles.Add(loadCase, criticalIntForceAngles);
			}
		}

		/// <summary>
		/// Return value of longest edge distance among anchors for which the given segment is critical
		/// </summary>
		public double GetMaxCaValue(ISegment3D segment)
		{
			// Returns double.MinValue when no anchor marks the segment as critical, so call
			// SetGridCriticalAnchorsPerSegment first.
			double max = double.MinValue;
			foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
			{
				if (anchor.IsSegmentCritical(segment))
				{
					max = Math.Max(max, anchor.EdgeDistances[segment]);
				}
			}
			return max;
		}
		
		/// <summary>
		/// Return value of longest edge distance among anchor in Grid
		/// </summary>
		public double GetMaxDistanceToSegment(ISegment3D segment)
		{
			// Returns double.MinValue for an empty grid, and throws if any anchor lacks a distance
			// for the segment.
			double max = double.MinValue;
			foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
			{
				max = Math.Max(max, anchor.EdgeDistances[segment]);
			}
			return max;
		}

		/// <summary>
		/// Return value of shortest edge distance among anchor in Grid
		/// </summary>
		private double GetMinEdgeDistance(ISegment3D segment)
		{
			// Returns double.MaxValue for an empty grid.
			double min = double.MaxValue;
			foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
			{
				min = Math.Min(min, anchor.EdgeDistances[segment]);
			}			
			return min;
		}

		/// <summary>
		/// Calculate grid's anchor edge distances to given convrete block edge
		/// </summary>
		public void CalculateGridCaValues()
		{
			foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
			{
				CaNorm.Add(segment, GetMinEdgeDistance(segment));

				// The segment's position in the outline, found again on each pass. The same index
				// selects the logged segment and the neighbours.
				int seg1Idx = concreteBlock.Geometry.Outline.Segments.ToList().IndexOf(segment);
				bool isLogSeg = ListOfAnchorGeoms.Any(ag => ag.Anchor.UniqueId == calcLogger.AnchorId) && seg1Idx == calcLogger.SegIndex;
				this.calcLogger.Log("CaNorm", CaNorm.LastOrDefault().Value, isLogSeg);

				// The two indexes returned for this position pick the segments taken as
				// perpendicular neighbours, seg2 and seg3.
				var adjacentSegsIdxs = CalcHelper.GetAdjacentIndexes(seg1Idx, concreteBlock.Geometry.Outline.Segments.Count());
				var seg2 = concreteBlock.Geometry.Outline.Segments.ElementAt(adjacentSegsIdxs.Item1);
				var seg3 = concreteBlock.Geometry.Outline.Segments.ElementAt(adjacentSegsIdxs.Item2);
				CaPerp.Add(segment, Math.Min(GetMinEdgeDistance(seg2), GetMinEdgeDistance(seg3)));
				this.calcLogger.Log("CaPerp", CaPerp.LastOrDefault().Value, isLogSeg);
				CaPerpMax.Add(segment, Math.Max(GetMinEdgeDistance(seg2), GetMinEdgeDistance(seg3)));
				this.calcLogger.Log("CaPerpMax", CaPerpMax.LastOrDefault().Value, isLogSeg);

				// Thanks to && short-circuiting, Spacings is read only when both CaPerpMax and
				// block depth are below 1.5·CaNorm. Spacings must then already be assigned by
				// GetMaxAnchorsSpacing.
				if (CaPerpMax[segment] < 1.5 * CaNorm[segment] && concreteBlock.Depth < 1.5 * CaNorm[segment] && Spacings.TryGetValue(segment, out double spacing))
				{
					// The reduced value is the largest of the three limits. For CaNorm 300,
					// CaPerpMax 240, Depth 360 and spacing 150: 240<450 and 360<450, so CaNorm
					// becomes max(160, 240, 50) = 240.
					CaNorm[segment] = new double[] { CaPerpMax[segment] / 1.5, concreteBlock.Depth / 1.5, Spacings[segment] / 3 }.Max();
					IsCa1Reduced.Add(segment, true);
					this.calcLogger.Log("Ca1 value reduced to", CaNorm[segment], isLogSeg);
				}
			}
		}

		/// <summary>
		/// Find critical anchors in Grid with respect to each edge distance
		/// </summary>
		public void SetGridCriticalAnchorsPerSegment()
		{
			foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
			{
				// Distinct exact distances to this segment, sorted ascending next, so index 0 is
				// the nearest row.
				IList<double> edgeDistances = new List<double>();
				foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
				{
					if (anchor.EdgeDistances.TryGetValue(segment, out double distance) && !edgeDistances.Contains(distance))
					{
						edgeDistances.Add(distance);
					}

				}
				(edgeDistances as List<double>).Sort();
				int criticalAnchorCnt = 0;
				foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
				{
					if (anchor.EdgeDistances.TryGetValue(segment, out double distance))
					{
						// Anchors within 0.001 of the nearest distance are marked critical, and
						// all others are explicitly marked non-critical.
						if (Math.Abs(distance - edgeDistances[0]) < 0.001)
						{
							anchor.SetCriticalPositions(segment, true);
							criticalAnchorCnt++;
						}
						else
						{
							anchor.SetCriticalPositions(segment, false);
						}
					}
				}

				// get second row anchors for grids with more anchors in a row
				if (criticalAnchorCnt == 1 && !AreAnchorPositionsColinear(segment))
				{
					foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
					{
						if (anchor.EdgeDistances.TryGetValue(segment, out double distance) && Math.Abs(distance - edgeDistances[1]) < 0.001)
						{
							anchor.SetCriticalPositions(segment, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Polar grids use the distance between the first two anchors for every segment, which
		/// needs at least two anchors. Otherwise each segment gets the largest gap between distinct
		/// grid X columns or Y rows, depending on which grid axis it runs along.
		/// </summary>
		public void GetMaxAnchorsSpacing()
		{
			Spacings = new Dictionary<ISegment3D, double>();
			if (ListOfAnchorGeoms.IsGridPolar())
			{
				double spacing = CalcHelper.GetDistanceBetweenAnchors(ListOfAnchorGeoms[0], ListOfAnchorGeoms[1]);
				foreach (var segment in concreteBlock.Geometry.Outline.Segments)
				{
					Spacings.Add(segment, spacing);
				}
			}
			else
			{
				IList<double> coordsX = new List<double>();
				IList<double> coordsY = new List<double>();
				ExtractAnchorRowCoords(ref coordsX, ref coordsY);
				(coordsX as List<double>).Sort();
				(coordsY as List<double>).Sort();
				// For X coordinates 0, 100 and 250 the gaps are 100 and 150, so the maximum is
				// 150.
				double maxSpacingX = CalculateAnchorRowSpacing(coordsX);
				double maxSpacingY = CalculateAnchorRowSpacing(coordsY);

				foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
				{
					Vector3D segVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
					Vector3D normVec = this.anchorGrid.LCS.TransformToLCS(segVec);
					// A segment counts as parallel to the grid's local X axis when the absolute
					// cosine is within 0.01 of 1. Segments aligned with neither axis get no
					// Spacings entry.
					if ((Math.Abs(normVec.Normalize | new Vector3D(1, 0, 0))).EqualsWithTolerance(1, 0.01))
					{
						Spacings.Add(segment, maxSpacingX);
					}
					if ((Math.Abs(normVec.Normalize | new Vector3D(0, 1, 0))).EqualsWithTolerance(1, 0.01))
					{
						Spacings.Add(segment, maxSpacingY);
					}
				}
			}

		}

		/// <summary>
		/// Mirrors GetMaxAnchorsSpacing but keeps the smallest gap, which is 100 for X coordinates
		/// 0, 100 and 250.
		/// </summary>
		public void GetMinAnchorsSpacing()
		{
			MinSpacings = new Dictionary<ISegment3D, double>();
			if (ListOfAnchorGeoms.IsGridPolar())
			{
				double spacing = CalcHelper.GetDistanceBetweenAnchors(ListOfAnchorGeoms[0], ListOfAnchorGeoms[1]);
				foreach (var segment in concreteBlock.Geometry.Outline.Segments)
				{
					MinSpacings.Add(segment, spacing);
				}
			}
			else
			{
				IList<double> coordsX = new List<double>();
				IList<double> coordsY = new List<double>();
				ExtractAnchorRowCoords(ref coordsX, ref coordsY);
				(coordsX as List<double>).Sort();
				(coordsY as List<double>).Sort();
				double minSpacingX = CalculateAnchorRowSpacing(coordsX, true);
				double minSpacingY = CalculateAnchorRowSpacing(coordsY, true);

				foreach (ISegment3D segment in concreteBlock.Geometry.Outline.Segments)
				{
					Vector3D segVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
					Vector3D normVec = this.anchorGrid.LCS.TransformToLCS(segVec);
					if ((Math.Abs(normVec.Normalize | new Vector3D(1, 0, 0))).EqualsWithTolerance(1, 0.01))
					{
						MinSpacings.Add(segment, minSpacingX);
					}
					if ((Math.Abs(normVec.Normalize | new Vector3D(0, 1, 0))).EqualsWithTolerance(1, 0.01))
					{
						MinSpacings.Add(segment, minSpacingY);
					}
				}
			}
		}

		/// <summary>
		/// Both ref lists are replaced by new ones. Coordinates are grid-local and rounded to two
		/// decimals, so positions closer than about 0.005 merge into one row.
		/// </summary>
		private void ExtractAnchorRowCoords(ref IList<double> coordsX, ref IList<double> coordsY)
		{
			var fasteners = anchorGrid.Fasteners;
			coordsX = new List<double>();
			coordsY = new List<double>();
			foreach (var fastener in fasteners)
			{
				var x = Math.Round(fastener.PositionInGrid.X, 2);
				if (!coordsX.Contains(x))
				{
					coordsX.Add(x);
				}
				var y = Math.Round(fastener.PositionInGrid.Y, 2);
				if (!coordsY.Contains(y))
				{
					coordsY.Add(y);
				}
			}
		}

		private double CalculateAnchorRowSpacing(IList<double> coords, bool calcMinSpacings = false)
		{
			// With fewer than two distinct coordinates the loop never runs. The result is then 0
			// for the maximum and +Infinity for the minimum.
			double spacing = calcMinSpacings ? double.PositiveInfinity : 0;
			for (int i = 0; i < coords.Count - 1; i++)
			{
				var distance = Math.Abs(coords[i + 1] - coords[i]);
				spacing = calcMinSpacings ? Math.Min(spacing, distance) : Math.Max(spacing, distance);
			}
			return spacing;
		}

		private bool AreAnchorPositionsColinear(ISegment3D segment)
		{
			// get directional vector of given segment
			double? dotProdOfFirstPoint = null;
			// segVec is not normalized, so the 0.01 tolerance below is effectively scaled by the
			// segment length.
			Vector3D segVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
			foreach (AnchorGeometry anchor in ListOfAnchorGeoms)
			{
				//get vector from anchorPos to point on line
				Vector3D anchorPosToLineVec = AnalyticGeometryCalculator.GetVectorFromPoints(segment.StartPoint, anchor.PositionInGCS);
				// The first anchor's projection onto the segment direction becomes the reference.
				// Anchors with equal projections lie on one line perpendicular to the segment.
				dotProdOfFirstPoint = dotProdOfFirstPoint ?? (anchorPosToLineVec | segVec);
				if (Math.Abs((anchorPosToLineVec | segVec) - dotProdOfFirstPoint.Value) > 0.01)
				{
					return false;
				}
			}
			return true;
		}

	}
}
