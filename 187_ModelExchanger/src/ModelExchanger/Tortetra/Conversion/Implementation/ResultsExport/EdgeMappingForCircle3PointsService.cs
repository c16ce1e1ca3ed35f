/*
 * Decides whether result points lie on a circular edge. It builds a circle from the edge's nodes
 * and tests every point against that circle.
 */
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Geometry;
using Infrastructure.Geometry.Curves;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Extensions;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class EdgeMappingForCircle3PointsService : IEdgeMappingService {
        public bool MapToGivenEdge(Curve<ICoordinate> edge, IReadOnlyList<Point> points) {
            IEnumerable<Point> nodes = edge.Nodes.Select(node => node.ToGeometryPoint());

            // Circle3Points edges build a three-point circle; any other shape reaching here, such
            // as CircleCenterPoint from the strategy service, is read as center-point form.
            CircularBase circle = edge.GeometricalShape == CurveGeometricalShape.Circle3Points
                ? (CircularBase)new Circle3Points(nodes)
                : (CircularBase)new CircleCenterPoint(nodes);

            // An empty point list yields true.
            return points.All(item => circle.IsPointOn(item));
        }
    }
}
