/*
 * Maps finite-element edge results onto surface edges of the analysis model in two steps. First
 * the flat result rows are grouped into named edges, then each named edge is handed to a per-edge
 * mapper. Both steps are injected. Matches are written into the caller's dictionary keyed by edge
 * name, so the caller reads the outcome after Map returns.
 */
using System.Collections.Generic;
using CSInfrastructure.Mappers;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class FemToAdmSurfaceEdgeMapper : IFemToAdmSurfaceEdgeMapper {
        private readonly IFemEdgeListToLookupByNameConverter toLookupByNameConverter;
        private readonly IIndividualFemToAdmSurfaceEdgeMapper individualFemToAdmSurfaceEdgeMapper;

        public FemToAdmSurfaceEdgeMapper(IFemEdgeListToLookupByNameConverter toLookupByNameConverter, IIndividualFemToAdmSurfaceEdgeMapper individualFemToAdmSurfaceEdgeMapper) {
            this.toLookupByNameConverter = toLookupByNameConverter;
            this.individualFemToAdmSurfaceEdgeMapper = individualFemToAdmSurfaceEdgeMapper;
        }

        /// <summary>
        /// Edges are processed in the order the converter returns them, and the dictionary passed
        /// in is filled in place rather than returned.
        /// </summary>
        public void Map(IReadOnlyList<SenInternalForcesOn2DEdge> edges2DList, IReferenceDictionary referenceDictionary, IDictionary<string, SurfaceEdge> dictionary) {
            IReadOnlyList<FemEdge> femEdges = toLookupByNameConverter.Convert(edges2DList);

            foreach (FemEdge femEdge in femEdges) {
                individualFemToAdmSurfaceEdgeMapper.Map(femEdge, referenceDictionary, dictionary);
            }
        }
    }
}
