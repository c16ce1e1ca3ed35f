/*
 * Groups flat 2D edge result rows by name into one FemEdge per name, each holding the positions of
 * that name's rows.
 */
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Geometry;
using ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class FemEdgeListToLookupByNameConverter : IFemEdgeListToLookupByNameConverter {
        public IReadOnlyList<FemEdge> Convert(IReadOnlyList<SenInternalForcesOn2DEdge> edges2DList) {
            // ToLookup keeps first-seen order of names and row order within a name; for example,
            // rows A, B, A give edge A with two points and edge B with one.
            return edges2DList.ToLookup(item => item.Name, item => new Point(item.PosX, item.PosY, item.PosZ))
                .Select(group => new FemEdge(group.Key, group.ToArray()))
                .ToArray();
        }
    }
}
