/*
 * Picks the 2D edge internal-force rows out of a mixed result list and sorts them by name, then by
 * index, returning an array. Other result types are dropped.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using DataAccess.Models.Interfaces;
    using DataAccess.Models.Results.TwoD;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class SenInternalForcesOn2DEdgeFilterSort :
        ISenInternalForcesOn2DEdgeFilterSort
    {
        public IReadOnlyList<SenInternalForcesOn2DEdge> FilterSort(IReadOnlyList<ISenResult> resultsFromTortetraEngineer) =>
            resultsFromTortetraEngineer
            .OfType<SenInternalForcesOn2DEdge>()
            .OrderBy(row => row.Name)
            .ThenBy(row => row.Index)
            .ToArray();
    }
}
