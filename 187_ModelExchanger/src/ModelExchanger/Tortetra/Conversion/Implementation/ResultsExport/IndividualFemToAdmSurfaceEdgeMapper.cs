/*
 * Matches one named result edge to an edge of a 2D structural member. The member name is cut from
 * the edge name and the member is fetched from the reference dictionary. An injected service then
 * finds which of the member's edges the result points lie on.
 */
using System.Collections.Generic;
using CSInfrastructure.Mappers;
using ModelExchanger.AnalysisDataModel.Subtypes;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class IndividualFemToAdmSurfaceEdgeMapper : IIndividualFemToAdmSurfaceEdgeMapper {
        private readonly ISurfaceEdgeMappingService edgeMappingService;
        private readonly IMember2DNameExtractionService nameExtractionService; 

        public IndividualFemToAdmSurfaceEdgeMapper(ISurfaceEdgeMappingService edgeMappingService, IMember2DNameExtractionService nameExtractionService) {
            this.edgeMappingService = edgeMappingService;
            this.nameExtractionService = nameExtractionService;
        }

        public void Map(FemEdge femEdge, IReferenceDictionary referenceDictionary, IDictionary<string, SurfaceEdge> dictionary) {
            // For a name such as "S1 / 3" this yields "S1".
            string member2DName = nameExtractionService.ExtractMember2DName(femEdge.Name);
            AnalysisDataModel.StructuralElements.StructuralSurfaceMember surfaceMember = referenceDictionary.GetReferenceObject<AnalysisDataModel.StructuralElements.StructuralSurfaceMember>(member2DName);

            // A null result means no edge of the member matched the points, and nothing is
            // recorded.
            MappedEdgeIndex indexObject = edgeMappingService.GetMappedEdgeIndexOfSameEdge(surfaceMember, femEdge.Points);

            if (indexObject != null) {
                // Dictionary.Add throws if the same edge name was already added, so each FemEdge
                // name must be mapped only once into a given dictionary.
                dictionary.Add(femEdge.Name, new SurfaceEdge(indexObject.Index, surfaceMember, indexObject.RepositionedEdgesByEccentricityEz));
            }
        }
    }
}
