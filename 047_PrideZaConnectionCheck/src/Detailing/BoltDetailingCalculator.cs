/*
 * Runs the bolt detailing checks for one connector and appends a detailing finding to
 * BoltDetailingChecks for each broken rule. The checks are bolt-to-bolt spacing, minimum plate
 * thickness, mixing preloaded and bearing bolts, mixing bearing bolts with welds, and bolt-to-edge
 * distance for each plate. Limits come from BoltDetailingConstraints. Geometry and grid membership
 * come from BoltDetailingData. Points are compared in the local system of the current connector's
 * grid, using the matrices in GridsLCS.
 */
namespace PrideZa.ConnectionCheck.Detailing;

using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;

public class BoltDetailingCalculator : IDetailingCalculator
{
	protected CodeType CodeType { get; }

	protected IConnector CurrentConnector { get; }

	protected IBoltDetailingData BoltDetailingData { get; }

	protected IBoltDetailingConstraints BoltDetailingConstraints { get; }

	protected IBaseCheckResData BaseCheckResData { get; }

	protected IDetailingChecks BoltDetailingChecks { get; }

	public BoltDetailingCalculator(CodeType codeType, IConnector currentConnector, IBoltDetailingData boltDetailingData, IBoltDetailingConstraints boltDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks boltDetailingChecks)
	{
		CodeType = codeType;
		CurrentConnector = currentConnector;
		BoltDetailingData = boltDetailingData;
		BoltDetailingConstraints = boltDetailingConstraints;
		BaseCheckResData = baseCheckResData;
		BoltDetailingChecks = boltDetailingChecks;
	}

	/// <summary>
	/// Each check runs on its own and only appends findings, so one connector can produce several.
	/// The edge check runs once for each plate that the connector's grid passes through.
	/// </summary>
	public virtual void ExecuteChecks()
	{
		CheckBolt2BoltsMinimumSpacing();
		CheckMinimumPlateThickness();
		CheckPreloadedBoltsAndBearingBoltsUsedTogether();
		CheckBearingBoltsAndWeldsUsedTogether();
		foreach (IOpenConnectorGridPart connectorGridPart in BoltDetailingData.ConnectorGridParts)
		{
			CheckBolt2EdgeMinimumDistance(connectorGridPart.Plate);
		}
	}

	private void CheckBearingBoltsAndWeldsUsedTogether()
	{
		// Anchors skip the mixing checks.
		if (BoltDetailingData.IsAnchor)
		{
			return;
		}
		IOpenConnectorGrid currentBoltGrid = BoltDetailingData.CurrentBoltGrid;
		// A null grid means the connector belongs to no bolt grid. This check applies only to
		// bearing grids; preloaded grids are handled by the next check.
		if (currentBoltGrid == null || currentBoltGrid.ApplyInteractionBolt == BoltShearType.InteractionPreloadedBolt)
		{
			return;
		}
		IEnumerable<IOpenPlate> enumerable = BoltDetailingData.ConnectorGridParts.Select((IOpenConnectorGridPart x) => x.Plate);
		IEnumerable<int> connectedPlatesIDs = enumerable.Select((IOpenPlate x) => x.UniqueId);
		foreach (IOpenPlate item in enumerable)
		{
			foreach (IWeld myWeld in item.MyWelds)
			{
				// The whole check stops at the first weld that touches a rod beam, so later plates
				// and welds are not examined.
				if (myWeld.ConnectedParts.Any((IWeldable cp) => cp is IConnectedBeam connectedBeam && connectedBeam.IsRod()))
				{
					return;
				}
				// A weld whose connected parts are all plates of this bolt grid joins the same
				// parts as the bolts, so one finding is appended and the search ends.
				if (myWeld.ConnectedParts.Select((IWeldable x) => x.UniqueId).All((int x) => connectedPlatesIDs.Contains(x)))
				{
					BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckBearingBoltsAndWeldsUsedTogether());
					return;
				}
			}
		}
	}

	private void CheckPreloadedBoltsAndBearingBoltsUsedTogether()
	{
		if (BoltDetailingData.IsAnchor)
		{
			return;
		}
		IOpenConnectorGrid currentBoltGrid = BoltDetailingData.CurrentBoltGrid;
		if (currentBoltGrid == null || currentBoltGrid.ApplyInteractionBolt != BoltShearType.InteractionPreloadedBolt)
		{
			return;
		}
		// The plate IDs are sorted so that grids joining the same plates in a different order
		// still match. For example, plates {7, 3} and {3, 7} both become [3, 7].
		int[] connectedPlatesIDs = (from i in (from gp in currentBoltGrid.ConnectedParts
				select gp.Plate.UniqueId).OrderBy((int i) => i)
			select i).ToArray();
		foreach (IOpenConnectorGrid item in BoltDetailingData.BoltsAndPreloadedBoltsGrids)
		{
			// Another grid over exactly the same plate set but with a different shear type means
			// the same plates mix preloaded and bearing bolts. At most one finding is appended.
			if (currentBoltGrid.Id != item.Id && (from i in (from gp in item.ConnectedParts
						select gp.Plate.UniqueId).OrderBy((int i) => i)
					select i).SequenceEqual(connectedPlatesIDs) && item.ApplyInteractionBolt != currentBoltGrid.ApplyInteractionBolt)
			{
				BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckPreloadedBoltsAndBearingBoltsUsedTogether());
				break;
			}
		}
	}

	/// <summary>
	/// Moves a connector's grid position into global coordinates through its own grid matrix, then
	/// into the local system of connectorLCS's grid. That puts points from different grids in one
	/// plane. GridsLCS must hold entries for both UniqueIds.
	/// </summary>
	private IPoint3D GetConnectorPoint_LCS(IConnector connector, IConnector connectorLCS)
	{
		IMatrix44 iMatrix = BoltDetailingData.GridsLCS[connectorLCS.UniqueId];
		IMatrix44 iMatrix2 = BoltDetailingData.GridsLCS[connector.UniqueId];
		IPoint3D iPoint3D = AnalyticGeometryCalculator.ConvertPointToIPoint3D(connector.PositionInGrid);
		IPoint3D point3DInGCS = iMatrix2.TransformToGCS(iPoint3D);
		return iMatrix.TransformToLCS(point3DInGCS);
	}

	private double GetBolt2BoltMinimumSpacing()
	{
		// The minimum spacing is coefficient × diameter. For example, 2.2 × 16 gives 35.2.
		double bolt2BoltSpacingCoefficient = BoltDetailingConstraints.GetBolt2BoltSpacingCoefficient(BoltDetailingData);
		double bolt2BoltSpacingDiameter = BoltDetailingConstraints.GetBolt2BoltSpacingDiameter(BoltDetailingData);
		return bolt2BoltSpacingCoefficient * bolt2BoltSpacingDiameter;
	}

	private void CheckBolt2BoltsMinimumSpacing()
	{
		// The limit is rounded to 4 decimals and each distance to 3, so tiny floating-point noise
		// does not trigger a finding.
		double minimumSpacing = System.Math.Round(GetBolt2BoltMinimumSpacing(), 4);
		IPoint3D connectorPoint_LCS = GetConnectorPoint_LCS(CurrentConnector, CurrentConnector);
		foreach (IConnector item in BoltDetailingData.ConnectorsToCompare)
		{
			IPoint3D connectorPoint_LCS2 = GetConnectorPoint_LCS(item, CurrentConnector);
			double d = System.Math.Round(AnalyticGeometryCalculator.Point2PointDistanceIn2D(connectorPoint_LCS, connectorPoint_LCS2), 3);
			// A zero distance is skipped because it is the connector compared with itself, or a
			// coincident point. Each other connector that is too close adds its own finding.
			if (!(System.Math.Abs(d) < 1E-06) && d.IsLesser(minimumSpacing, 1E-06))
			{
				BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckConnector2ConnectorTooSmall(item, minimumSpacing));
			}
		}
	}

	protected virtual void CheckBolt2EdgeMinimumDistance(IOpenPlate plate)
	{
		double test;
		// A plate whose outline is made only of arcs is treated as a disc, centred on the grid
		// origin.
		if (IsCircularPlate(plate))
		{
			test = CalculateBoltToEdgeDistanceForCircularPlate(plate);
		}
		else
		{
			test = CalculateBoltToEdgeDistanceForGeneralPlate(plate);
		}
		double minimumBolt2EdgeDistance = BoltDetailingConstraints.GetMinimumBolt2EdgeDistance(BoltDetailingData);
		if (test.IsLesser(minimumBolt2EdgeDistance, 1E-06))
		{
			BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckConnector2EdgeTooSmall(plate, minimumBolt2EdgeDistance));
		}
	}

	private static bool IsCircularPlate(IOpenPlate plate)
	{
		return plate.Geometry.Outline.Segments.All((ISegment3D s) => s.SegmentType == SegmentType.Arc);
	}

	private double CalculateBoltToEdgeDistanceForCircularPlate(IOpenPlate plate)
	{
		ISegment3D segment3D = plate.Geometry.Outline.Segments.FirstOrDefault();
		// The radius is taken as half the distance between the first arc's start and end points.
		// The bolt's offset is its distance from the grid origin in X and Y. For example, with a
		// radius of 100 and the bolt at (30, 40), the edge distance is 100 − 50 = 50.
		double radius = AnalyticGeometryCalculator.Point2PointDistanceIn3D(segment3D.StartPoint, segment3D.EndPoint) / 2.0;
		double boltOffset = System.Math.Sqrt(System.Math.Pow(CurrentConnector.PositionInGrid.X, 2.0) + System.Math.Pow(CurrentConnector.PositionInGrid.Y, 2.0));
		return radius - boltOffset;
	}

	private double CalculateBoltToEdgeDistanceForGeneralPlate(IOpenPlate plate)
	{
		IPoint3D point = GetConnectorPoint_LCS(CurrentConnector, CurrentConnector);
		IMatrix44 iMatrix = BoltDetailingData.GridsLCS[CurrentConnector.UniqueId];
		// If no segment yields a distance, the result stays double.MaxValue and the edge check
		// passes.
		double edgeDistance = double.MaxValue;
		double distance = 0.0;
		foreach (ISegment3D segment in plate.Geometry.Outline.Segments)
		{
			double segmentDistance = double.MaxValue;
			switch (segment.SegmentType)
			{
			// Invalid segments are left out of the minimum.
			case SegmentType.Invalid:
				continue;
			case SegmentType.Line:
				// The outline points are moved into the same local system as the bolt. A segment
				// counts only when the projection call reports success; otherwise it contributes
				// double.MaxValue.
				if (AnalyticGeometryCalculator.Point2LineProjectionDistanceIn3D(point, iMatrix.TransformToLCS(segment.StartPoint), iMatrix.TransformToLCS(segment.EndPoint), out distance))
				{
					segmentDistance = distance;
				}
				break;
			case SegmentType.Arc:
			{
				List<ISegment3D> list = new List<ISegment3D>();
				list.Add(segment);
				PolyLine3D polyLine3D = new PolyLine3D(list);
				// An arc is split into straight pieces, using 10.0 as the discretization setting,
				// and the smallest successful projection distance over those pieces stands for the
				// arc.
				foreach (ISegment3D segment2 in GeomOperation.GetDiscretizedPolyline(polyLine3D, false, 10.0).Segments)
				{
					if (AnalyticGeometryCalculator.Point2LineProjectionDistanceIn3D(point, iMatrix.TransformToLCS(segment2.StartPoint), iMatrix.TransformToLCS(segment2.EndPoint), out distance) && segmentDistance > distance)
					{
						segmentDistance = distance;
					}
				}
				break;
			}
			}
			// The edge distance is the smallest distance over all segments.
			edgeDistance = System.Math.Min(edgeDistance, segmentDistance);
		}
		return edgeDistance;
	}

	private void CheckMinimumPlateThickness()
	{
		double minimumPlateThicknessForBolts = BoltDetailingConstraints.GetMinimumPlateThicknessForBolts();
		foreach (IOpenConnectorGridPart connectorGridPart in BoltDetailingData.ConnectorGridParts)
		{
			// Each plate thinner than the limit, within a 1E-06 tolerance, gets its own finding.
			if (connectorGridPart.Plate.Thickness.IsLesser(minimumPlateThicknessForBolts, 1E-06))
			{
				BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckMinimumPlateThicknessForBolts(connectorGridPart.Plate, minimumPlateThicknessForBolts));
			}
		}
	}
}
