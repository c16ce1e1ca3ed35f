/*
 * Produces a string topological code from a connection model.
 */
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Topology
{
    public interface ITopologyClassificator
    {
        string CreateTopologicalCode(IConnectionModel connectionModel);
    }   
}
