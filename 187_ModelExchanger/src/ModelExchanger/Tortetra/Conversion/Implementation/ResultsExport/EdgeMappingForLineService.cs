/*
 * Decides whether result points lie on a straight edge. It builds a line between the edge's start
 * and end nodes and tests each point against it.
 */
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Geometry;
using Infrastructure.Geometry.Curves;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class EdgeMappingForLineService : IEdgeMappingService {
        public bool MapToGivenEdge(Curve<ICoordinate> edge, IReadOnlyList<Point> points) {
            Point begin = new Point(edge.NodeStart.X, edge.NodeStart.Y, edge.NodeStart.Z);
            Point end = new Point(edge.NodeEnd.X, edge.NodeEnd.Y, edge.NodeEnd.Z);
            Line edgeLine = new Line(begin, end);
            // An empty point list yields true; the on-line tolerance comes from Line.IsPointOn.
            return points.All(item => edgeLine.IsPointOn(item));
        }
    }
}
