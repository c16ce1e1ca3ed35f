/*
 * Supplies Hong Kong detailing limits for bolts and welds through the shared detailing constraints
 * interface. Two lookup tables drive the non-trivial values: minimum bolt-to-edge distances keyed
 * by bolt diameter, and minimum fillet leg sizes keyed by the thickest connected part. The
 * remaining members return fixed bounds or pass-through values from the detailing data. Lengths
 * are stored in metres, matching the metre-based values used by the EN constraints.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.HK
{
    /// <summary>
    /// DetailingConstraints HK
    /// </summary>
    public class DetailingConstraintsHK : IDetailingConstraints
    {
        /// <summary>
        /// mm
        /// Minimum bolt to plate edge distances to be considered by HK design - HONGKONG - 2017 - CL 6.2 - Tab 9.6
        /// </summary>
        private readonly Dictionary<double, double> MinBolt2PlateEdgeDistances = new Dictionary<double, double>()
        {
            { 0.012, 0.018 },
            { 0.016, 0.022 },
            { 0.018, 0.024 },
            { 0.020, 0.026 },
            { 0.022, 0.028 },
        };

        /// <summary>
        /// Minimum leg size of fillet weld to prevent brittle fracture
        ///   Kind of steel		Thickness ≤ 6 mm		6 ＜ Thickness ≤ 13 mm		13 ＜ Thickness ≤ 19 mm		Thickness＞ 19 mm
        ///   Grade 50			3 mm		                 5 mm				6 mm				8 mm
        /// </summary>
        private readonly Dictionary<double, double> FilletWeldMinLegSizeAllowed = new Dictionary<double, double>()
        {
            { 0.006, 0.003 },
            { 0.013, 0.005 },
            { 0.019, 0.006 },
            { double.MaxValue, 0.008 }
        };

        /// <inheritdoc/>
        public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
        {
            // The nominal bolt diameter is used for the edge distance, not the bore hole.
            double boltDiameter = boltDetailingData.Connector.Properties.Diameter;
            // Rounding to three decimals snaps the diameter to whole millimetres before the exact
            // key lookup. For example, 0.0160001 becomes 0.016 and returns 0.022.
            if (MinBolt2PlateEdgeDistances.TryGetValue(Math.Round(boltDiameter, 3), out var distance))
            {
                return distance;
            }

            // Diameters outside the table fall back to 1.25 × d. For example, a 24 mm bolt gives
            // 30 mm.
            return 1.25 * boltDiameter;
        }

        /// <inheritdoc/>
        public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
        {
            throw new NotImplementedException("DetailingConstraintsHK - not implemented constraint");
        }

        /// <inheritdoc/>
        public double GetMinimumPlateThicknessForBolts()
        {
            // Zero sets no lower limit on plate thickness for bolts.
            return 0;
        }

        /// <inheritdoc/>
        public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
        {
            throw new NotImplementedException("DetailingConstraintsHK - not implemented constraint");
        }

        /// <inheritdoc/>
        public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
        {
            // Returns the leg size of the first entry whose thickness key is at or above the
            // thickest connected part. For example, 10 mm fails the 6 mm key, matches the 13 mm
            // key and gives 5 mm.
            foreach (var pair in FilletWeldMinLegSizeAllowed)
            {
                // The comparison is inclusive, so exactly 6 mm still falls in the first band and
                // gives 3 mm.
                if (weldDetailingData.ConnPartsMaxThickness <= pair.Key)
                {
                    return pair.Value;
                }
            }
            // Reached only if no key is at or above the thickness. With double.MaxValue as a key,
            // any finite thickness matches earlier.
            return 0.0;
        }

        /// <inheritdoc/>
        public double GetWeldMaxLegSize(IWeldDetailingData weldDetailingData)
        {
            // double.MaxValue means no upper limit on leg size.
            return double.MaxValue;
        }

        /// <inheritdoc/>
        public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
        {
            // For a lap joint the leg may not exceed the thickness of the plate whose edge is
            // welded.
            return weldDetailingData.ThicknessOfPlateConnectedByEdge;
        }

        /// <inheritdoc/>
        public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
        {
            // Zero means no minimum weld length.
            return 0.0;
        }

        /// <inheritdoc/>
        public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
        {
            throw new NotImplementedException("DetailingConstraintsHK - not implemented constraint");
        }

        /// <inheritdoc/>
        public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
        {
            throw new NotImplementedException("DetailingConstraintsHK - not implemented constraint");
        }

        /// <inheritdoc/>
        public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
        {
            // Zero sets no minimum plate thickness for welds.
            return 0;
        }

        /// <inheritdoc/>
        public double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData)
        {
            // Non-anchor bolts use the spacing multiple from the connection setup.
            if (!boltDetailingData.IsAnchor)
            {
                return boltDetailingData.ConnectionSetup.DistanceDiameterBetween;
            }

            throw new NotImplementedException();
        }

        /// <inheritdoc/>
        public double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData)
        {
            // Spacing is based on the nominal bolt diameter for all connectors, whereas the EN
            // constraints use the bore hole for non-anchor bolts.
            return boltDetailingData.Connector.Properties.Diameter;
        }

        /// <inheritdoc/>
        public double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            throw new NotImplementedException("DetailingConstraintsHK - not implemented constraint");
        }

        /// <inheritdoc/>
        public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            throw new NotImplementedException("DetailingConstraintsHK - not implemented constraint");
        }
    }
}
