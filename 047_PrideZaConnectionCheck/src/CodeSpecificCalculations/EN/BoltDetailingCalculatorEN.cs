/*
 * Runs the shared bolt detailing checks and then an EN check on maximum plate thickness for
 * ductility. That check applies only when the bolt result data carries forces and tension
 * utilisation exceeds shear utilisation. In that case every non-filler plate in the connector grid
 * gets its EN maximum thickness. Only the plate that exceeds its limit by the largest ratio can
 * add a detailing check.
 */
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionCheck.Utils.Data;
using System.Linq;
using SyneLin.WsLibCssService;
using GALVENO;
using GALVENO.Connections.Data.Detailing;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN
{
    /// <summary>
    /// Bolt Detailing Calculator - EUROCODE
    /// </summary>
    public class BoltDetailingCalculatorEN : BoltDetailingCalculator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoltDetailingCalculatorEN"/> class.
        /// </summary>
        /// <param name="currentConnector"> Current Connector. </param>
        /// <param name="boltDetailingData"> Bolt Detailing Data. </param>
        /// <param name="boltDetailingConstraints"> Bolt Detailing Constraints. </param>
        /// <param name="baseCheckResData"> Base Check Res Data. </param>
        /// <param name="boltDetailingChecks"> Bolt Detailing Checks. </param>
        public BoltDetailingCalculatorEN(IConnector currentConnector, IBoltDetailingData boltDetailingData, IBoltDetailingConstraints boltDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks boltDetailingChecks) : base(CodeType.EN, currentConnector, boltDetailingData, boltDetailingConstraints, baseCheckResData, boltDetailingChecks)
        {
        }

        /// <inheritdoc/>
        public override void ExecuteChecks()
        {
            // Base checks go first, so any EN ductility result is appended after them in
            // BoltDetailingChecks.
            base.ExecuteChecks();

            CheckMaximumPlateThicknessConsideringDuctility();
        }

        /// <summary>
        /// CheckMaximumPlateThicknessConsideringDuctility
        /// </summary>
        private void CheckMaximumPlateThicknessConsideringDuctility()
        {
            // Stays false unless one of the two recognised result types supplies forces.
            bool tensionCheckDominant = false;

            // Only plain and preloaded bolt results are handled. Any other result type leaves the
            // method without checking thickness.
            if (BaseCheckResData is IBoltCheckResData boltCheckData)
            {
                tensionCheckDominant = IsTensionCheckDominant(boltCheckData.BoltTensionForce,
                    boltCheckData.BoltTensionResistance,
                    boltCheckData.BoltShearForce,
                    boltCheckData.BoltShearResistance);
            }
            else if (BaseCheckResData is IPreloadedBoltCheckResData preloadedBoltCheckData)
            {
                tensionCheckDominant = IsTensionCheckDominant(preloadedBoltCheckData.BoltTensionForce,
                    preloadedBoltCheckData.BoltTensionResistance,
                    preloadedBoltCheckData.BoltShearForce,
                    preloadedBoltCheckData.BoltShearResistance);
            }
            else
                return;

            // When shear dominates or equals tension, no thickness limit is checked.
            if (tensionCheckDominant)
            {
                // The second tuple value, named endDistance, holds the maximum allowed thickness
                // returned by the constraints, not a distance.
                IList<(IOpenConnectorGridPart gridPart, double endDistance)> maximumThicknesses = new List<(IOpenConnectorGridPart gridPart, double endDistance)>();
                // Plates whose UniqueId is listed in FillerPlates are excluded from the thickness
                // limit.
                foreach (var connectorGridPart in BoltDetailingData.ConnectorGridParts.Where(x => !BoltDetailingData.FillerPlates.Contains(x.Plate.UniqueId)))
                {
                    maximumThicknesses.Add((connectorGridPart, BoltDetailingConstraints.GetMaximumPlateThicknessConsideringDuctility(connectorGridPart, CurrentConnector)));
                }
                (IOpenConnectorGridPart gridPart, double thickness) maxThicknessData = maximumThicknesses.MinByCustom(x => -(x.gridPart.Plate.Thickness / x.endDistance));
                // The selection key is minus the actual thickness over the allowed maximum, so the
                // lowest key is the highest ratio. For example, 20/15 = 1.33 wins over 12/10 =
                // 1.2. Only that plate is compared and possibly reported, with a 1e-06 tolerance.
                if (maxThicknessData.gridPart.Plate.Thickness.IsGreater(maxThicknessData.thickness, 1e-06))
                {
                    BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckMaximumPlateThicknessForBoltsConsideringDuctility(maxThicknessData.gridPart.Plate, maxThicknessData.thickness));
                }
            }
        }

        private static bool IsTensionCheckDominant(double tensionForce, double tensionResistance, double shearForce, double shearResistance)
        {
            // Compares utilisation ratios. For example, tension 50/100 = 0.5 against shear 30/100
            // = 0.3 makes tension dominant, while equal ratios within 1e-10 do not.
            return (tensionForce / tensionResistance).IsGreater(shearForce / shearResistance, 1e-10);
        }
    }
}
