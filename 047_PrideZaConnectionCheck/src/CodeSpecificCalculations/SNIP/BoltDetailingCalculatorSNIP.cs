/*
 * Performs bolt detailing for the Russian code by replacing the base edge-distance check with two
 * passes per plate: one uses the parallel and one the perpendicular bolt-edge distances. Each pass
 * reads the measured distance from the SNIP detailing data and asks the constraints for the
 * matching minimum. It appends a connector-to-edge check when the distance falls short, so one
 * plate can collect two checks.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using GALVENO;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionCheck.GeometricCalculations;
using SyneLin.WsLibCssService;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.Connections;
using GALVENO.Connections.Data.Detailing;
using GALVENO.ServiceTypes;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using System.Xml.Serialization;
using System.Xml;


namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.SNIP
{
    public class BoltDetailingCalculatorSNIP : BoltDetailingCalculator
    {
        public BoltDetailingCalculatorSNIP(IConnector currentConnector, IBoltDetailingData boltDetailingData, IBoltDetailingConstraints boltDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks boltDetailingChecks)
            : base(CodeType.Russian, currentConnector, boltDetailingData, boltDetailingConstraints, baseCheckResData, boltDetailingChecks)
        {
        }

        /// <summary>
        /// BoltDetailingData must implement IBoltDetailingDataSNIP; false picks the parallel
        /// distances, true the perpendicular ones.
        /// </summary>
        private IDictionary<int, IList<double>> GetEdgeDistances(bool usePerpendicularShearForceDirection)
        {
            return
                !usePerpendicularShearForceDirection ?
                (BoltDetailingData as IBoltDetailingDataSNIP)!.BoltEdgeParallelDistances :
                (BoltDetailingData as IBoltDetailingDataSNIP)!.BoltEdgePerpendicularDistances;
        }

        protected override void CheckBolt2EdgeMinimumDistance(IOpenPlate plate)
        {
            CheckBolt2EdgeMinimumDistance(plate, false);
            CheckBolt2EdgeMinimumDistance(plate, true);
        }

        private void CheckBolt2EdgeMinimumDistance(IOpenPlate plate, bool usePerpendicularShearForceDirection)
        {
            // The distance stays 0 when the connector's UniqueId has no entry, or when the list
            // has no value at this plate's position; 0 then fails any positive minimum.
            double currentBolt2EdgeDistance = 0;
            if (GetEdgeDistances(usePerpendicularShearForceDirection).TryGetValue(CurrentConnector.UniqueId, out var distances))
            {
                var connectedPlates = BoltDetailingData.ConnectorGridParts.Select(p => p.Plate).ToList();
                // Each list is indexed by the plate's position in ConnectorGridParts, so the SNIP
                // data must store distances in that same order.
                int platesIndex = connectedPlates.IndexOf(plate);
                if (platesIndex < distances.Count)
                {
                    currentBolt2EdgeDistance = distances[platesIndex];
                }
            }
            var DistMin = BoltDetailingConstraints.GetMinimumBolt2EdgeDistanceConsideringShearDirection(BoltDetailingData, plate, usePerpendicularShearForceDirection);

            // For example, bore 0.022 with a non-stripping shear type in the perpendicular pass
            // gives a minimum of 1.35 × 0.022 = 0.0297; a stored 0.025 falls short, so a check is
            // appended.
            if (currentBolt2EdgeDistance.IsLesser(DistMin, 1e-6))
            {
                BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckConnector2EdgeTooSmall(plate, DistMin));
            }
        }
    }
}
