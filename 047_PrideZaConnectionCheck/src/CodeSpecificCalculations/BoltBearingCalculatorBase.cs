/*
 * Looks up a bolt's edge distances and between-bolt distances by its UniqueId in
 * BearingGeometryData, and passes each value through two delegates that the code-specific
 * subclasses assign in their constructors. The delegates must be set before any method runs,
 * because every method invokes them directly. The two single-list methods return null when the
 * bolt has no entry. GetCodeSpecificBoltBearingDistances returns an empty list instead, and caps
 * each edge distance by the adjusted smallest between-bolt distance.
 */
using GALVENO;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public abstract class BoltBearingCalculatorBase
    {
        public Func<double, IConnector, double> boltEdgeDistanceModifier { get; set; } 
        
        public Func<double, IConnector, double> boltInterDistanceModifier { get; set; }
        
        public IList<double> GetCodeSpecificEdgeDistances(BearingGeometryData boltBearingDistances, IConnector connector)
        {
            IList<double> bearingDistances = new List<double>();
            if (boltBearingDistances.EdgeDistancesByBoltID.TryGetValue(connector.UniqueId, out bearingDistances))
            {
                return bearingDistances
                    .Select((d) => boltEdgeDistanceModifier(d, connector))
                    .ToList();
            }

            return null;
        }

        public IList<double> GetCodeSpecificInterDistances(BearingGeometryData boltBearingDistances, IConnector connector)
        {
            IList<double> bearingDistances = new List<double>();
            if (boltBearingDistances.InternalDistancesByBoltID.TryGetValue(connector.UniqueId, out bearingDistances))
            {
                return bearingDistances
                    .Select((d) => boltInterDistanceModifier(d, connector))
                    .ToList();
            }

            return null;
        }
        
        public IList<double> GetCodeSpecificBoltBearingDistances(BearingGeometryData boltBearingDistances, IConnector connector)
        {
            IList<double> modifiedEdgeDistances = new List<double>();

            IList<double> edgeDistances = new List<double>();
            if (boltBearingDistances.EdgeDistancesByBoltID.TryGetValue(connector.UniqueId, out edgeDistances))
            {
                double minBoltInterDistance = 0;
                IList<double> interDistances = new List<double>();
                if (boltBearingDistances.InternalDistancesByBoltID.TryGetValue(connector.UniqueId, out interDistances))
                {
                    minBoltInterDistance = interDistances.Count == 0 ? 0 : interDistances.Min();
                }
                
                // Each edge distance becomes the smaller of its adjusted value and the adjusted
                // minimum spacing. A minimum of 0, from a missing or empty spacing list, turns the
                // cap into double.MaxValue. Example with the AISC rules and a bore hole of 22:
                // edges [40, 30] and spacings [70, 60] give min(29, 38) = 29 and min(19, 38) = 19.
                modifiedEdgeDistances = edgeDistances
                    .Select((d) => Math.Min(boltEdgeDistanceModifier(d, connector), minBoltInterDistance != 0 ? boltInterDistanceModifier(minBoltInterDistance, connector) : double.MaxValue))
                    .ToList();
            }

            return modifiedEdgeDistances;
        }
    }
}
