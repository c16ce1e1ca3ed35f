/*
 * Supplies bolt and weld detailing limits for one design code, using the bore hole rather than the
 * nominal diameter for bolt distances. Edge distance depends on whether shear runs parallel or
 * perpendicular to the edge. In the perpendicular case it also depends on the bolt shear type,
 * read from the CHN-specific detailing data. The weld minimum leg comes from a table keyed by the
 * thicker connected part, and the minimum length comes from the leg with a fixed floor.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using System;
using System.Collections.Generic;
using IConnector = SyneLin.Connections.Model.IConnector;
using IWeld = SyneLin.Connections.Model.IWeld;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.CHN;

public class DetailingConstraintsCHN : IDetailingConstraints
{
	#region IDetailingConstraints implementation

	public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
	{
		throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
	}

	/// <summary>
	/// Multiplies the bore hole by a setup factor chosen by shear direction and, when
	/// perpendicular, by shear type; a 22 mm hole with a factor of 1.5 gives 33 mm.
	/// </summary>
	public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
	{
		double bh = boltDetailingData.Connector.Properties.BoreHole;

		if (usePerpendicularShearForceDirection)
		{
			// The data object must also implement IBoltDetailingDataCHN or this cast throws
			// InvalidCastException; the parallel case never reaches it.
			var boltShearType = ((IBoltDetailingDataCHN)boltDetailingData).BoltShearType;
			// Interaction and InBearing share the bearing factor.
			if (boltShearType == SyneLin.Connections.Data.BoltShearType.Interaction || boltShearType == SyneLin.Connections.Data.BoltShearType.InBearing)
			{
				return bh * boltDetailingData.ConnectionSetup.BoltToEdgeDistPerpToLoadBearing;
			}
			else if(boltShearType == SyneLin.Connections.Data.BoltShearType.Preloaded)
			{
				return bh * boltDetailingData.ConnectionSetup.BoltToEdgeDistPerpToLoadPreloaded;
			}
			else
			{
				throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
			}
		}
		return bh * boltDetailingData.ConnectionSetup.BoltToEdgeDistParToLoad;
	}

	public double GetMinimumPlateThicknessForBolts()
	{
		return 0;
	}

	public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
	{
		throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
	}

	/// <summary>
	/// The bound is inclusive, so exactly 12 mm hits the 12e-3 row and returns 5 mm.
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

	public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
	{
		return weldDetailingData.ThicknessOfPlateConnectedByEdge;
	}

	/// <summary>
	/// Return min length of weld.
	/// </summary>
	public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
	{
		// The larger of eight legs and 40 mm: a 4 mm leg gives 40 mm and a 6 mm leg gives 48 mm.
		return Math.Max(8 * weldDetailingData.LegSize, 40e-3);
	}

	public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
	{
		throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
	}

	public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
	{
		throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
	{
		return 0;
	}
	#endregion IDetailingConstraints implementation

	#region IBoltDetailingConstraints implementation

	public double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData)
	{
		if (!boltDetailingData.IsAnchor)
		{
			return boltDetailingData.ConnectionSetup.DistanceDiameterBetween;
		}
		throw new NotImplementedException();

	}

	/// <summary>
	/// The spacing coefficient multiplies the bore hole, not the nominal diameter.
	/// </summary>
	public double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData)
	{
		return boltDetailingData.Connector.Properties.BoreHole;
	}

	#endregion IBoltDetailingConstraints implementation

	#region IPinDetailingConstraint implementation

	public double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
	{
		throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
	}

	public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
	{
		throw new NotImplementedException("DetailingConstraintsCHN - not implemented constraint");
	}

	#endregion IPinDetailingConstraint implementation

	#region private fields

	/// <summary>
	/// Ascending thickness bounds and minimum legs in meters, read first-fit.
	/// </summary>
	private readonly Dictionary<double, double> FilletWeldMinLegSizeAllowed = new Dictionary<double, double>
	{
		{ 6e-3, 3e-3 },
		{ 12e-3, 5e-3 },
		{ 20e-3, 6e-3 },
		{ double.MaxValue, 8e-3 },
	};

	#endregion private fields
}
