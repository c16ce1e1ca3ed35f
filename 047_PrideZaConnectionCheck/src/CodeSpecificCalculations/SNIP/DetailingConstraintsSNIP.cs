/*
 * Gives the Russian-code detailing limits. Minimum bolt edge distance and bolt spacing depend on
 * the shear type, the shear direction, and whether a connected plate's steel yield strength
 * exceeds 375e6. Weld limits scale the connected part thicknesses or the leg size, and the minimum
 * leg size is drawn from WeldDetailingConstraintsTableSNIP. Plates whose material is not IMatSteel
 * count as yield strength 0.
 */
using SyneLin.Connections.Model;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Linq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.Connections.Data;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.SNIP
{
    public class DetailingConstraintsSNIP : IDetailingConstraints
    {
        #region IBoltDetailingConstraints

        public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
        {
            throw new NotImplementedException("DetailingConstraintsSNIP - not implemented constraint");
        }

        public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
        {
            double DCoeff;
            double D2Coeff;
            double D3Coeff;

            // BoltDetailingData must implement IBoltDetailingDataSNIP, or reading BoltShearType
            // throws.
            var detailingdataSNIP = boltDetailingData as IBoltDetailingDataSNIP;
            if (detailingdataSNIP!.BoltShearType == BoltShearType.Stripping)
            {
                DCoeff = 1.3;
                D2Coeff = 1.3;
                D3Coeff = 1.3;
            }
            else
            {
                DCoeff = 2;
                D2Coeff = 2.5;
                D3Coeff = 1.35;
            }
            double d0 = boltDetailingData.Connector.Properties.BoreHole;

            // With bore 0.022 and a non-stripping type, the perpendicular direction gives 1.35 ×
            // 0.022 = 0.0297. The parallel direction gives 2.5 × 0.022 = 0.055 on a plate with
            // yield strength 390e6, and 2 × 0.022 = 0.044 at 355e6. Only this plate's yield
            // strength is tested, unlike the spacing coefficient, which takes the maximum over all
            // connected plates.
            if (usePerpendicularShearForceDirection)
                return D3Coeff * d0;
            else if (((plate.Material as IMatSteel)?.GetFy(plate.Thickness) ?? 0) > 375e6)
                return D2Coeff * d0;
            else
                return DCoeff * d0;
        }

        public double GetMinimumPlateThicknessForBolts()
        {
            return 0;
        }

        public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
        {
            throw new NotImplementedException("DetailingConstraintsSNIP - not implemented constraint");
        }

        public double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData)
        {
            if (boltDetailingData.IsAnchor == false) // SP16.13330 User 
            {
                // The maximum yield strength across all connected plates decides; a single plate
                // above 375e6 is enough to return 3.
                if (GetConnectedPlatesMaxFy(boltDetailingData) > 375e6)
                {
                    return 3; // The spacing threshold coefficient along the compression force direction changed to 3. SNiP II-23-81.*
                }
                else
                {
                    return 2.5; // The spacing threshold coefficient along the compression force direction changed to 2.5.
                }
            }
            else
            {
                // Anchors take their coefficient from the connection setup instead.
                return
                    boltDetailingData.ConnectionSetup.DistanceDiameterBetweenBP;
            }
        }
        #endregion

        #region IWeldDetailingConstraints

        public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
        {
            // The minimum comes from a table lookup by weld type and thickest part, then is capped
            // by the thinnest part inside WeldDetailingConstraintsTableSNIP.
            return WeldDetailingConstraintsTableSNIP.GetWeldMinThickness(weldDetailingData);
        }

        public double GetWeldMaxLegSize(IWeldDetailingData weldDetailingData)
        {
            // For example, a thinnest connected part of 0.010 allows a leg of at most 0.012.
            return 1.2 * weldDetailingData.ConnPartsMinThickness;
        }
        
        public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
        {
            return
                weldDetailingData.ThicknessOfPlateConnectedByEdge;
        }

        public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
        {
            // For example, a leg of 0.006 needs a weld at least 0.024 long.
            return 4 * weldDetailingData.LegSize;
        }

        public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
        {
            throw new NotImplementedException("DetailingConstraintsSNIP - not implemented constraint");
        }

        public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
        {
            throw new NotImplementedException("DetailingConstraintsSNIP - not implemented constraint");
        }

        public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
        {
            return 0;
        }


        #endregion

        #region IPinDetailingConstraints
        public double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            throw new NotImplementedException("DetailingConstraintsSNIP - not implemented constraint");
        }

        public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            throw new NotImplementedException("DetailingConstraintsSNIP - not implemented constraint");
        }

        #endregion

        public double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData)
        {
            // Bolts are spaced from the bore hole, anchors from the nominal diameter.
            return
                (boltDetailingData.IsAnchor == false) ?
                    boltDetailingData.Connector.Properties.BoreHole :
                    boltDetailingData.Connector.Properties.Diameter;
        }

        private static double GetConnectedPlatesMaxFy(IBoltDetailingData boltDetailingData)
        {
            // Non-steel plates contribute 0; an empty ConnectorGridParts makes Max throw
            // InvalidOperationException.
            return boltDetailingData.ConnectorGridParts.Select(p => (p.Plate.Material as IMatSteel)?.GetFy(p.Plate.Thickness) ?? 0).Max();
        }
    }
}
