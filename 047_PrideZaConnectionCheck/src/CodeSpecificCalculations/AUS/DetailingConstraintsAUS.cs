/*
 * Supplies bolt and weld detailing limits for one design code as an IDetailingConstraints
 * implementation, with results in meters. Bolt edge distance scales the nominal diameter by a
 * factor from the connection setup. The weld minimum leg comes from a thickness table keyed by the
 * thicker connected part. The remaining limits are fixed values or pass an input straight through,
 * with 0 or double.MaxValue meaning no bound.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.CHN;
using PrideZa.ConnectionCheck.Detailing;
using IConnector = SyneLin.Connections.Model.IConnector;
using IWeld = SyneLin.Connections.Model.IWeld;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.AUS;

public class DetailingConstraintsAUS : IDetailingConstraints
{
	#region IDetailingConstraints implementation

	/// <summary>
	/// An edge factor of 1.5 with a 20 mm bolt gives 30 mm.
	/// </summary>
	public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
	{
		return boltDetailingData.ConnectionSetup.DistanceDiameterEdge * boltDetailingData.Connector.Properties.Diameter;
	}

	public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
	{
		throw new NotImplementedException("DetailingConstraintsAUS - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForBolts()
	{
		return 0;
	}

	public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
	{
		throw new NotImplementedException("DetailingConstraintsAUS - not implemented constraint");
	}

	/// <summary>
	/// The first row whose bound is not exceeded wins, so 12 mm returns 5 mm and 20 mm falls to the
	/// double.MaxValue row, 6 mm; 0 only comes back when no row matches, as for NaN.
	/// </summary>
	public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
	{
		foreach (var item in FilletWeldMinLegSizeAllowed)
		{
			if (weldDetailingData.ConnPartsMaxThickness <= item.Key)
			{
				return item.Value;
			}
		}
		return 0;
	}

	public double GetWeldMaxLegSize(IWeldDetailingData weldDetailingData)
	{
		return double.MaxValue;
	}

	/// <summary>
	/// The leg may be as large as the plate attached by its edge.
	/// </summary>
	public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
	{
		return weldDetailingData.ThicknessOfPlateConnectedByEdge;
	}

	/// <summary>
	/// Return min length of weld.
	/// </summary>
	public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
	{
		// Returning 0 sets no minimum weld length.
		return 0;
	}

	public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
	{
		throw new NotImplementedException("DetailingConstraintsAUS - not implemented constraint");
	}

	public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
	{
		throw new NotImplementedException("DetailingConstraintsAUS - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
	{
		return 0;
	}
	#endregion IDetailingConstraints implementation

	#region IBoltDetailingConstraints implementation

	/// <summary>
	/// Anchors read the BP spacing factor and other bolts the general one.
	/// </summary>
	public double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData)
	{
		if (!boltDetailingData.IsAnchor)
		{
			return boltDetailingData.ConnectionSetup.DistanceDiameterBetween;
		}
		return boltDetailingData.ConnectionSetup.DistanceDiameterBetweenBP;
	}

	public double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData)
	{
		return boltDetailingData.Connector.Properties.Diameter;
	}

	#endregion IBoltDetailingConstraints implementation

	#region IPinDetailingConstraint implementation

	public double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
	{
		throw new NotImplementedException("DetailingConstraintsAUS - not implemented constraint");
	}

	public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
	{
		throw new NotImplementedException("DetailingConstraintsAUS - not implemented constraint");
	}

	#endregion IPinDetailingConstraint implementation

	#region private fields
	/// <summary>
	/// Thickness bounds and minimum legs in meters, in ascending order for the first-fit loop.
	/// </summary>
	private readonly Dictionary<double, double> FilletWeldMinLegSizeAllowed = new Dictionary<double, double>
	{
		{ 7e-3, 3e-3 },
		{ 10e-3, 4e-3 },
		{ 15e-3, 5e-3 },
		{ double.MaxValue, 6e-3 },
	};
	#endregion private fields
}
