using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using System;
using AnalysisModelCreatorConnection;
using GALVENO.Services.Setup.Steel.ECEN;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN
{
    /// <summary>
    /// DetailingConstraints EUROCODE
    /// </summary>
    public class DetailingConstraintsEN : IDetailingConstraints
    {
        /// <inheritdoc/>
        public double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData)
        {
            // The edge distance is measured in multiples of the hole diameter, not of the bolt
            // diameter.
            return boltDetailingData.ConnectionSetup.DistanceDiameterEdge * boltDetailingData.Connector.Properties.BoreHole;
        }

        /// <inheritdoc/>
        public double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection)
        {
            throw new NotImplementedException("DetailingConstraintsEN - not implemented constraint");
        }

        /// <inheritdoc/>
        public double GetMinimumPlateThicknessForBolts()
        {
            // 0.75e-3 is 0.75 mm.
            return 0.75e-3;
        }

        /// <inheritdoc/>
        public double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector)
        {
            // A plate that is not steel gives fy = 0, and then the ratio below divides by zero.
            double steelFy = (plate.Plate.Material as GALVENO.StructModel.Libraries.Material.IMatSteel)?.GetFy(plate.Plate.Thickness) ?? 0;
            // For example, d = 0.02, fu = 800 MPa and fy = 355 MPa give 0.36·0.02·√2.254 ≈ 0.0108
            // m.
            return 0.36 * connector.Properties.Diameter * Math.Sqrt(connector.Properties.UltimateStrength / steelFy);
        }

        /// <inheritdoc/>
        public double GetWeldMinLegSize(IWeldDetailingData weldDetailingData)
        {
            // This is a 3 mm throat expressed as a leg size, 3·√2 ≈ 4.24 mm.
            return 3e-3 * Math.Sqrt(2);
        }

        /// <inheritdoc/>
        public double GetWeldMaxLegSize(IWeldDetailingData weldDetailingData)
        {
            return double.MaxValue;
        }

        /// <inheritdoc/>
        public double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData)
        {
            // Maximum fillet weld app.leg size for lap joints

            return weldDetailingData.ThicknessOfPlateConnectedByEdge;
        }

        /// <inheritdoc/>
        public double GetWeldMinLength(IWeldDetailingData weldDetailingData)
        {
            return 0;
        }

        /// <inheritdoc/>
        public double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData)
        {
            // The square root is taken in millimetres, with the result turned back to metres. For
            // example, t = 16 mm gives √16 − 0.5 = 3.5 mm.
            return (Math.Sqrt(weldDetailingData.ConnPartsMaxThickness * 1000) - 0.5) / 1000;
        }

        /// <inheritdoc/>
        public double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData)
        {
            // Minimum weld size for fillet welds loaded in shear
            // stc-t108-en, page 53
            // tmin,mild = βw*γM2 / ( (√2)*FuW*γM1 ) * fy * tp

            // The standard does not provide explicit rules.
            // The only aid in this situation are NA to [EN 1990] and NA to  [EN 1993-1-8],
            // which, however, refer to " appropriate parameters ".

            double betaW = weldCheckResData.BetaW;
            // Together with gammaM0 this forms the partial-factor ratio in the ductility throat
            // formula.
            double gammaM2 = weldCheckResData.GammaM2;
            double gammaM0 = weldCheckResData.GammaM0;

            var steelMaterial = connectedPart.Material as GALVENO.StructModel.Libraries.Material.IMatSteel;
            double thickness = connectedPart.Thickness;
            double fy = steelMaterial?.GetFy(thickness) ?? 0;
            double fu = steelMaterial?.GetFu(thickness) ?? 0;
            double weldMaterialFu = AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);

            // A one-sided fillet gets a factor of 2, because the whole demand goes through a
            // single throat.
            int sidesCount = weld.WeldType.IsOneSideFillet() ? 2 : 1;
            // The fy/fu term is capped at 1, so high-ratio steels do not raise the minimum above
            // the base value.
            return sidesCount * thickness * (betaW * gammaM2 * fy) / (Math.Sqrt(2.0) * weldMaterialFu * gammaM0) *
                   Math.Min(1, 1.1 * fy / fu);
        }

        /// <inheritdoc/>
        public double GetMinimumPlateThicknessForWelds(IWeldable connectedPart)
        {
            // Plates belonging to hollow-section beams may be 2.5 mm thick, while every other part
            // needs 4 mm.
            return (connectedPart as IPlate)?.Assembly is IConnectedBeam connectedBeam && connectedBeam.IsHollowSection() ? 0.0025 : 0.004;
        }

        /// <inheritdoc/>
        public double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData)
        {
            if (!boltDetailingData.IsAnchor)
            {
                return boltDetailingData.ConnectionSetup.DistanceDiameterBetween;
            }
            else
            {
                return boltDetailingData.ConnectionSetup.DistanceDiameterBetweenBP;
            }
        }

        /// <inheritdoc/>
        public double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData)
        {
            if (!boltDetailingData.IsAnchor)
            {
                return boltDetailingData.Connector.Properties.BoreHole;
            }
            else
            {
                return boltDetailingData.Connector.Properties.Diameter;
            }
        }

        /// <inheritdoc/>
        public double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            // Minimum clear edge distance of plate by Czech standard CSN EN 1993-1-8
            // Edge distance (bearing stress)					= Eccentricity + 1/3 * D
            double commonPart = GetCommonEquationPartForMinimumEndEdgeDistance(pinDetailingData, plate);
            double boltHolesDiameter = pinDetailingData.Connector.Properties.BoreHole;
            // e2 >= F1,Ed * ramaM0 / (2 * t * fy) + 1/3 * D
            return commonPart + boltHolesDiameter / 3;
        }

        /// <inheritdoc/>
        public double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            // Minimum clear end distance of plate by Czech standard CSN EN 1993-1-8
            // End distance (bearing stress)					= Eccentricity + 2/3 * D
            double commonPart = GetCommonEquationPartForMinimumEndEdgeDistance(pinDetailingData, plate);
            double boltHolesDiameter = pinDetailingData.Connector.Properties.BoreHole;
            // e1 >= F1,Ed * ramaM0 / (2 * t * fy) + 2 / 3 * D
            return commonPart + 2 * boltHolesDiameter / 3;
        }

        /// <summary>
        /// Minimum clear end and edge distance of plate by Czech standard CSN EN 1993-1-8
        /// End distance (bearing stress)(and edge for edge distance) = Eccentricity + 2/3 * D(Bolt hole diameter) for end distance(e1);
        /// End distance(bearing stress) (and edge for edge distance) = Eccentricity + 1/3 * D for edge distance(e2)
        /// </summary>
        /// <param name="pinDetailingData"> pin Detailing Data. </param>
        /// <param name="plate"> Plate. </param>
        /// <returns></returns>
        private static double GetCommonEquationPartForMinimumEndEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate)
        {
            double gammaM0 = GetSteelSetupECEN(pinDetailingData).GammaM0;
            double t = plate.Thickness;
            double fy = (plate.Material as GALVENO.StructModel.Libraries.Material.IMatSteel)?.GetFy(t) ?? 0;
            // A plate that is missing from the bearing-force map is treated as unloaded, which
            // leaves only the hole-diameter term.
            if (!pinDetailingData.PinCheckResData.PinBearingForcesByPlateID.TryGetValue(plate.UniqueId, out double F))
                F = 0;		// In case of no shear load (but e.g. momen) the loads could be asymmetric and so forces on the plate will be 0

            // Minimum clear 	end distance of plate by Czech standard CSN EN 1993 - 1 - 8	
            // End distance (bearing stress) = Eccentricity + 2/3 * D
            // e1 >= F1,Ed * ramaM0 / (2 * t * fy) + 2 / 3 * D

            // Minimum clear distance of plate on edge by Czech standard CSN EN 1993-1-8
            // Edge distance = Eccentricity + 1/3 * D
            // e2 >= F1,Ed * ramaM0 / (2 * t * fy) + 1/3 * D

            double commonPart = F * gammaM0 / (2 * t * fy);
            // When F = 0 this part is 0, but a fy of 0 from a non-steel plate makes it NaN.
            return commonPart;
        }

        private static ISteelSetupECEN GetSteelSetupECEN(IPinDetailingData pinDetailingData)
        {
            // A steel setup that is not a Eurocode one throws, so pins here need an EN setup.
            return pinDetailingData.ConnectionSetup.SteelSetup as ISteelSetupECEN ?? throw new InvalidCastException("DetailingConstraintsEN - invalid cast");
        }
    }
}
