/*
 * Picks out the bolts whose axial force is zero or negative and returns their connector objects.
 * The connector list comes from the constructor and the forces come from SetForces. Both must be
 * present before GetConnectorsInCompression runs, because it reads them without null checks.
 */
using SyneLin.Connections;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck.Common
{
    public class ConnectorsManager
    {
        private IList<IConnector> connectors;

        private BoltInternalForces boltInternalForces { get; set; }

        public ConnectorsManager()
        {
        }
        
        public ConnectorsManager(IList<IConnector> connectors)
        {
            this.connectors = connectors;
        }

        public void SetForces(BoltInternalForces boltInternalForces)
        {
            this.boltInternalForces = boltInternalForces;
        }

        public IList<IConnector> GetConnectorsInCompression()
        {
            IList<IConnector> connectorsInCompression = new List<IConnector>();
            foreach (var boltForce in boltInternalForces.BoltsForces)
            {
                // Only the first force record for each bolt is tested, and because the test is N
                // <= 0, a bolt with zero axial force is also returned.
                var internalForce = boltForce.Value.FirstOrDefault();
                if (internalForce.N <= 0)
                {
                    // A force key with no matching connector adds null here, and the RemoveAll
                    // below drops it.
                    connectorsInCompression.Add(connectors.FirstOrDefault(c => c.UniqueId == boltForce.Key));
                }
            }

            (connectorsInCompression as List<IConnector>).RemoveAll(s => s == null);

            return connectorsInCompression;
        }
    }
}
