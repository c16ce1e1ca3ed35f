/*
 * Drops 2D edge internal-force results whose name has no entry in the edge dictionary. All other
 * result types are kept, and the order is preserved.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using DataAccess.Models.Interfaces;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class SenResultResultsOnUnmappedEdgesRemover :
        ISenResultResultsOnUnmappedEdgesRemover
    {
        public IReadOnlyList<ISenResult> RemoveUnmapped(
            IReadOnlyList<ISenResult> resultsFromTortetraEngineer,
            IDictionary<string, SurfaceEdge> dictionary)
        {
            // For example, with only "E1" as a key, an edge row named "E2" is removed while any
            // non-edge result stays.
            resultsFromTortetraEngineer = resultsFromTortetraEngineer
                .Where(item => item is DataAccess.Models.Results.TwoD.SenInternalForcesOn2DEdge concreteItem ?
                    dictionary.ContainsKey(concreteItem.Name) :
                    true)
                .ToArray();
            return resultsFromTortetraEngineer;
        }
    }
}
