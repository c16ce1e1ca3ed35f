/*
 * Applies EN pin detailing checks plate by plate. For each grid part it finds the matching bearing
 * geometry record by plate UniqueId. It then compares the clear edge and end distances from the
 * hole to the plate boundary with minimums from the pin constraints. The edge and end checks run
 * independently, so one plate can receive both detailing checks.
 */
using GALVENO;
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using System.Linq;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN
{
    /// <summary>
    /// Pin Detailing Calculator EN
    /// </summary>
    public class PinDetailingCalculatorEN : PinDetailingCalculator
    {
        /// <summary>
        /// Bearing geometry per plate, supplied by the caller and looked up by
        /// RelatedPlate.UniqueId. It is only read here.
        /// </summary>
        private readonly IList<BearingGeometryDataEN> bearingGeometryData;

        /// <summary>
        /// Initializes a new instance of the <see cref="PinDetailingCalculatorEN"/> class.
        /// </summary>
        /// <param name="detailingData"> Detailing Data. </param>
        /// <param name="detailingConstraints"> Detailing Constraints. </param>
        /// <param name="detailingChecks"> Pin Detailing Checks. </param>
        /// <param name="bearingGeometryData"> Bearing Geometry Data. </param>
        public PinDetailingCalculatorEN(IPinDetailingData detailingData, IPinDetailingConstraints detailingConstraints, IDetailingChecks detailingChecks, IList<BearingGeometryDataEN> bearingGeometryData) : base(detailingData, detailingConstraints, detailingChecks)
        {
            this.bearingGeometryData = bearingGeometryData;
        }

        /// <inheritdoc/>
        public override void ExecuteChecks()
        {
            // Each grid part is checked on its own. The order of appended checks follows
            // ConnectorGridParts.
            foreach (var gridPart in PinDetailingData.ConnectorGridParts)
            {
                // FirstOrDefault yields null when no record matches. Both checks read the record
                // directly, so the list needs an entry for every grid part plate.
                var plateBearingData = bearingGeometryData.FirstOrDefault(x => x.RelatedPlate.UniqueId == gridPart.Plate.UniqueId);
                CheckMinimumEdgeDistance(gridPart.Plate, plateBearingData);
                CheckMinimumEndDistance(gridPart.Plate, plateBearingData);
            }
        }

        private void CheckMinimumEdgeDistance(IOpenPlate plate, BearingGeometryDataEN plateBearingData)
        {
            // BoltEdgeDist_e2 is measured to the hole centre, so half the bore hole is subtracted
            // to get the clear distance. For example, e2 = 40 mm with a 22 mm hole gives 29 mm.
            double distanceFromEdgeToHole = plateBearingData.BoltEdgeDist_e2 - PinDetailingData.Connector.Properties.BoreHole / 2;
            // The EN constraint for this combines the plate's bearing force, thickness and yield
            // strength with one third of the bore hole.
            double minimumEdgeDistance = PinDetailingConstraints.GetMinimumEdgeDistance(PinDetailingData, plate);
            // A shortfall counts only beyond the 1e-06 tolerance. The check records the required
            // minimum, not the actual distance.
            if (distanceFromEdgeToHole.IsLesser(minimumEdgeDistance, 1e-06))
            {
                PinDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckPinMinimumClearEdgeDistance(plate, minimumEdgeDistance));
            }
        }

        private void CheckMinimumEndDistance(IOpenPlate plate, BearingGeometryDataEN plateBearingData)
        {
            // Same clear-distance rule as the edge check, but along the end distance e1.
            double distanceFromEndToHole = plateBearingData.BoltEdgeDist_e1 - PinDetailingData.Connector.Properties.BoreHole / 2;
            double minimumEndDistance = PinDetailingConstraints.GetMinimumEndDistance(PinDetailingData, plate);
            // The EN end minimum adds two thirds of the bore hole instead of one third, so it is
            // stricter than the edge minimum for the same plate.
            if (distanceFromEndToHole.IsLesser(minimumEndDistance, 1e-06))
            {
                PinDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckPinMinimumClearEndDistance(plate, minimumEndDistance));
            }
        }
    }
}
