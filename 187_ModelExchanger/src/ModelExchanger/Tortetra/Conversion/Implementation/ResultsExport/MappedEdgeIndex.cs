/*
 * Carries the outcome of an edge match: the index of the matched edge within the member, and the
 * member's edges as repositioned by eccentricity ez. Both are fixed at construction.
 */
using System.Collections.Generic;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class MappedEdgeIndex {
        public MappedEdgeIndex(int index, IReadOnlyList<Curve<ICoordinate>> repositionedEdgesByEccentricityEz) {
            Index = index;
            RepositionedEdgesByEccentricityEz = repositionedEdgesByEccentricityEz;
        }

        public int Index { get; }
        public IReadOnlyList<Curve<ICoordinate>> RepositionedEdgesByEccentricityEz { get; }
    }
}
