/*
 * Finds which edge of a surface member a set of points lies on by testing each
 * eccentricity-shifted edge curve with an injected edge matcher. It returns null when no edge
 * matches, and the single edge index together with the shifted curves when exactly one does. When
 * more than one edge matches, it throws.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using AnalysisDataModel.StructuralElements;
    using CSInfrastructure.Exceptions;
    using Infrastructure.Geometry;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class SurfaceEdgeMappingService : ISurfaceEdgeMappingService
    {
        private readonly IEdgeMappingService edgeMappingService;
        private readonly ISurfaceEccentricityRepositionService repositionService;

        public SurfaceEdgeMappingService(
            IEdgeMappingService edgeMappingService,
            ISurfaceEccentricityRepositionService repositionService)
        {
            this.edgeMappingService = edgeMappingService;
            this.repositionService = repositionService;
        }

        public MappedEdgeIndex GetMappedEdgeIndexOfSameEdge(StructuralSurfaceMember member2D, IReadOnlyList<Point> points)
        {
            var repositionedEdges = this.repositionService.GetEccentricityPositions(member2D);
            var edgeResults = repositionedEdges.Select((edge, edgeIndex) => (edge, edgeIndex))
                .Where(row => this.edgeMappingService.MapToGivenEdge(row.edge, points))
                .Take(2)
                .ToArray();

            switch (edgeResults.Count())
            {
                case 0:
                    return null;
                case 1:
                    return new MappedEdgeIndex(edgeResults.First().edgeIndex, repositionedEdges);
                default:
                    // An ambiguous match stops the export with the member name in the message
                    // instead of picking one of the edges.
                    throw new ModelExchangerException(
                        $"An edge coming from FEM is mapped to 2 or more edges from ADM/SEN for surface {member2D.Name}");
            }
        }
    }
}
