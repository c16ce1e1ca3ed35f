/*
 * Decides whether a list of result points belongs to a curve edge by comparing only the first and
 * last points with the edge's start and end nodes.
 */
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Geometry;
using ModelExchanger.AnalysisDataModel.Extensions;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class EdgeMappingDefaultService : IEdgeMappingService {
        public bool MapToGivenEdge(Curve<ICoordinate> edge, IReadOnlyList<Point> points) {
            // An empty point list throws here, because First and Last need at least one item.
            return edge.NodeStart.ToGeometryPoint() == points.First()
                && edge.NodeEnd.ToGeometryPoint() == points.Last();
        }
    }
}
