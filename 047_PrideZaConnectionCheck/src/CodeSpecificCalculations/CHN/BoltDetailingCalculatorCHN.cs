/*
 * Checks, for the Chinese design code, that each bolt keeps a minimum distance to the plate edge.
 * The distance is checked both parallel and perpendicular to the shear force. For each direction
 * the check reads the stored distance for the current connector and plate and gets the allowed
 * minimum from the constraints. When the distance falls short, it appends a too-small-edge result
 * to the shared checks list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.CHN
{
	public class BoltDetailingCalculatorCHN : BoltDetailingCalculator
    {
        public BoltDetailingCalculatorCHN(IConnector currentConnector, IBoltDetailingData boltDetailingData, IBoltDetailingConstraints boltDetailingConstraints, IBaseCheckResData baseCheckResData, GALVENO.Connections.Data.Detailing.IDetailingChecks boltDetailingChecks) :
            base(CodeType.CHN_2012, currentConnector, boltDetailingData, boltDetailingConstraints, baseCheckResData, boltDetailingChecks)
        {
        }

        /// <summary>
        /// Requires the detailing data to implement IBoltDetailingDataCHN; otherwise the as-cast
        /// gives null and reading the dictionary throws.
        /// </summary>
        private IDictionary<int, IList<Double>> GetEdgeDistances(Boolean usePerpendicularShearForceDirection)
        {
            if (usePerpendicularShearForceDirection == false)
                return (this.BoltDetailingData as IBoltDetailingDataCHN).BoltEdgeParallelDistances;
            else
                return (this.BoltDetailingData as IBoltDetailingDataCHN).BoltEdgePerpendicularDistances;
        }

        /// <summary>
        /// The parallel direction runs first, then the perpendicular one; both runs append to the
        /// same checks list, so one plate can produce two failures.
        /// </summary>
        protected override void CheckBolt2EdgeMinimumDistance(IOpenPlate plate)
        {
            this.CheckBolt2EdgeMinimumDistance(plate, usePerpendicularShearForceDirection: false);
            this.CheckBolt2EdgeMinimumDistance(plate, usePerpendicularShearForceDirection: true);
        }

        private void CheckBolt2EdgeMinimumDistance(IOpenPlate plate, Boolean usePerpendicularShearForceDirection)
        {
            // Stays 0 when the connector has no entry or the plate index is past the end of its
            // list, so any positive minimum then reports a failure.
            Double bolt2egdeInCoordinateSystem = 0;
            if (this.GetEdgeDistances(usePerpendicularShearForceDirection).TryGetValue(this.CurrentConnector.UniqueId, out var boltEdgeDistances))
            {
                // The per-connector distance list is positional: entry k belongs to the plate of
                // the k-th connector grid part.
                Int32 plateInx = this.BoltDetailingData.ConnectorGridParts.Select(p =>  p.Plate).ToList().IndexOf(plate);
                if (plateInx < boltEdgeDistances.Count)
                    bolt2egdeInCoordinateSystem = boltEdgeDistances[plateInx];
            }

            Double minimalDistance = this.BoltDetailingConstraints.GetMinimumBolt2EdgeDistanceConsideringShearDirection(this.BoltDetailingData, plate, usePerpendicularShearForceDirection);

            // The comparison uses a 1e-06 tolerance.
            if (GALVENO.Extension.IsLesser(bolt2egdeInCoordinateSystem, minimalDistance, 1e-06))
            {
                this.BoltDetailingChecks.AppendDetailingCheck ( GALVENO.Connections.Data.Detailing.DetailingCheckHelper.CreateCheckConnector2EdgeTooSmall(plate, minimalDistance));
            }
        }
	}
}
