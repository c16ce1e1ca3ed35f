/*
 * Supplies bolt and weld detailing limits for one design code as an IDetailingConstraints
 * implementation, with results in meters. Bolt edge distance comes from a diameter table with a
 * proportional fallback. The weld minimum leg is looked up by the thinner connected part. Weld
 * length scales with the leg, and the remaining limits are fixed values or pass an input through,
 * with 0 or double.MaxValue meaning no bound.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using System;
using System.Collections.Generic;
using IConnector = SyneLin.Connections.Model.IConnector;
using IWeld = SyneLin.Connections.Model.IWeld;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.CAN;

public class DetailingConstraintsCISC : IDetailingConstraints
{
	#region IDetailingConstraints implementation

	/// <summary>
	/// Rounding to three decimals keeps a near-equal diameter on its key, so 0.022 m gives 0.028 m.
	/// Diameters outside the table use 1.25 × diameter, so 0.042 m gives 0.0525 m.
	/// </summary>
	public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
	{
		double boltDiameter = boltDetailingData.Connector.Properties.Diameter;
		if (MinBolt2PlateEdgeDistances.TryGetValue(Math.Round(boltDiameter, 3), out double minBoltEdgeDist))
		{
			return minBoltEdgeDist;
		}
		// if out of table of bolt diameters in the norm it is recommended edge distance
		return 1.25 * boltDiameter;
	}
	public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
	{
		throw new NotImplementedException("DetailingConstraintsCISC - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForBolts()
	{
		return 0;
	}

	public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
	{
		throw new NotImplementedException("DetailingConstraintsCISC - not implemented constraint");
	}

	/// <summary>
	/// An 8 mm part passes the 6.4 mm row and stops at 12.7 mm, giving 5 mm; 0 only comes back when
	/// no row matches, as for NaN.
	/// </summary>
	public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
	{
		foreach (var item in FilletWeldMinLegSizeAllowed)
		{
			if (weldDetailingData.ConnPartsMinThickness <= item.Key)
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

	public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
	{
		// The leg is capped at the full thickness of the edge-connected plate.
		return weldDetailingData.ThicknessOfPlateConnectedByEdge;
	}

	/// <summary>
	/// Return min length of weld defined in AWS.
	/// </summary>
	public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
	{
		// A 5 mm leg gives a 20 mm minimum length.
		return 4 * weldDetailingData.LegSize;
	}

	public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
	{
		throw new NotImplementedException("DetailingConstraintsCISC - not implemented constraint");
	}

	public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
	{
		throw new NotImplementedException("DetailingConstraintsCISC - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
	{
		return 0;
	}
	#endregion IDetailingConstraints implementation

	#region IBoltDetailingConstraints implementation

	/// <summary>
	/// Anchors read the BP spacing factor and other bolts the general one; either is multiplied by
	/// the nominal diameter.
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
		throw new NotImplementedException("DetailingConstraintsCISC - not implemented constraint");
	}

	public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
	{
		throw new NotImplementedException("DetailingConstraintsCISC - not implemented constraint");
	}

	#endregion IPinDetailingConstraint implementation

	#region private fields

	/// <summary>
	/// Bolt diameter keys at three-decimal precision and minimum edge distances, both in meters.
	/// </summary>
	private readonly Dictionary<double, double> MinBolt2PlateEdgeDistances = new Dictionary<double, double>
	{
		{ 12e-3, 22e-3 },
		{ 16e-3, 22e-3 },
		{ 20e-3, 26e-3 },
		{ 22e-3, 28e-3 },
		{ 24e-3, 30e-3 },
		{ 27e-3, 34e-3 },
		{ 30e-3, 38e-3 },
		{ 36e-3, 46e-3 },
	};
	/// <summary>
	/// Ascending thickness bounds in meters; order matters because the first matching row is
	/// returned.
	/// </summary>
	private readonly Dictionary<double, double> FilletWeldMinLegSizeAllowed = new Dictionary<double, double>
	{
		{ 6.4e-3, 3e-3 },
		{ 12.7e-3, 5e-3 },
		{ 19e-3, 6e-3 },
		{ double.MaxValue, 8e-3 },
	};

	#endregion private fields
}
