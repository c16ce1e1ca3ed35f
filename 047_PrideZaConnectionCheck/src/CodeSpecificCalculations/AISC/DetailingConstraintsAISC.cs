/*
 * Supplies bolt and weld detailing limits for one design code as an IDetailingConstraints
 * implementation, with results in meters. Callers pass bolt or weld detailing data and read back
 * one limit per call. Bolt edge distance and weld minimum leg are looked up in fixed private
 * tables. Other limits come from short formulas or from the connection setup, and a return of 0 or
 * double.MaxValue imposes no bound.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using IConnector = SyneLin.Connections.Model.IConnector;
using IWeld = SyneLin.Connections.Model.IWeld;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC;
public class DetailingConstraintsAISC : IDetailingConstraints
{
	#region IDetailingConstraints implementation
	/// <summary>
	/// Looks up the nominal diameter, rounded to three decimals so floating-point noise still hits
	/// a key, in MinBolt2PlateEdgeDistances; a 0.020 m bolt gives 0.026 m. Diameters missing from
	/// the table fall back to 1.25 × diameter, so a 0.042 m bolt gives 0.0525 m.
	/// </summary>
	public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltBoltDetailingData)
	{
		double boltDiameter = boltBoltDetailingData.Connector.Properties.Diameter;
		if (MinBolt2PlateEdgeDistances.TryGetValue(Math.Round(boltDiameter, 3), out double minBoltEdgeDist))
		{
			return minBoltEdgeDist;
		}
		// if out of table of bolt diameters in the norm it is recommended edge distance
		return 1.25 * boltDiameter;
	}

	public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
	{
		throw new NotImplementedException("DetailingConstraintsAISC - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForBolts()
	{
		return 0;
	}

	public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
	{
		throw new NotImplementedException("DetailingConstraintsAISC - not implemented constraint");
	}

	/// <summary>
	/// Uses the PJP table for PJP weld types and the fillet table otherwise, then returns the first
	/// row whose bound is at least the thinner connected part. A 10 mm part passes 6.35 mm and
	/// stops at 12.7 mm, giving 3/16 in (4.7625 mm). The double.MaxValue row catches any larger
	/// finite thickness, so 0 comes back only when no row matches, as for NaN.
	/// </summary>
	public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
	{
		foreach (var item in weldDetailingData.WeldTypeCode.IsPJP() ? PJPWeldMinEffectiveThroatAllowed : FilletWeldMinLegSizeAllowed)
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

	/// <summary>
	/// Below 1/4 in (6.35 mm) the cap is the edge plate's own thickness; from 1/4 in up it is the
	/// thickness less 1/16 in, so a 10 mm plate gives 10 − 1.5875 = 8.4125 mm.
	/// </summary>
	public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
	{
		double thickness = weldDetailingData.ThicknessOfPlateConnectedByEdge;
		if (thickness <= 3.0 / 16 * 0.0254)
		{
			return thickness;
		}
		// Below 1/4 in the leg may also equal the plate thickness.
		if (thickness < 0.25 * 0.0254)
		{
			return thickness;
		}
		return thickness - 1.0 / 16 * 0.0254;
	}


	/// <summary>
	/// Return min length of weld defined in AISC.
	/// </summary>
	public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
	{
		// A 6 mm leg needs at least 24 mm of weld.
		return 4 * weldDetailingData.LegSize;
	}

	public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
	{
		throw new NotImplementedException("DetailingConstraintsAISC - not implemented constraint");
	}

	public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
	{
		throw new NotImplementedException("DetailingConstraintsAISC - not implemented constraint");
	}

	public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
	{
		return 0;
	}
	#endregion IDetailingConstraints implementation

	#region IBoltDetailingConstraints implementation

	/// <summary>
	/// Anchors read the setup's BP factor and other bolts the general one; per the interface, the
	/// factor times GetBolt2BoltSpacingDiameter, here the nominal diameter, gives the spacing.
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
		throw new NotImplementedException("DetailingConstraintsAISC - not implemented constraint");
	}

	public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
	{
		throw new NotImplementedException("DetailingConstraintsAISC - not implemented constraint");
	}

	#endregion IPinDetailingConstraint implementation

	#region private fields
	/// <summary>
	/// Bolt diameter keys and minimum edge distances in meters; keys must stay at three decimals to
	/// match the rounded lookup.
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
	/// Inch bounds and legs converted to meters and listed in ascending order, because the lookup
	/// takes the first row that fits.
	/// </summary>
	private readonly Dictionary<double, double> FilletWeldMinLegSizeAllowed = new Dictionary<double, double>
	{
		{ 0.25 * 0.0254, 1.0/8 * 0.0254 },
		{ 0.5 * 0.0254, 3.0/16 * 0.0254 },
		{ 0.75 * 0.0254, 1.0/4 * 0.0254 },
		{ double.MaxValue, 5.0/16 * 0.0254 },
	};
	/// <summary>
	/// Read for PJP welds under the same first-fit rule, with bounds reaching 6 in before the
	/// catch-all row.
	/// </summary>
	private readonly Dictionary<double, double> PJPWeldMinEffectiveThroatAllowed = new Dictionary<double, double>
	{
		{ 0.25 * 0.0254, 1.0/8 * 0.0254 },
		{ 0.5 * 0.0254, 3.0/16 * 0.0254 },
		{ 0.75 * 0.0254, 1.0/4 * 0.0254 },
		{ 1.5 * 0.0254, 5.0/16 * 0.0254 },
		{ 2.25 * 0.0254, 3.0/8 * 0.0254 },
		{ 6.0 * 0.0254, 1.0/2 * 0.0254 },
		{ double.MaxValue, 5.0/8 * 0.0254 },
	};
	#endregion private fields
}
