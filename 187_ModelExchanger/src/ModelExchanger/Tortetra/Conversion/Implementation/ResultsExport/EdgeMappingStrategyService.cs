/*
 * Chooses the point-to-edge matching rule from the edge's geometrical shape and forwards the call
 * to one of three injected services. Straight lines go to the line service and both circle forms
 * go to the circle service. Arcs, parabolas, ellipses, B-splines and unknown shapes go to the
 * default service, which compares only end points. The class implements the same interface as the
 * services it wraps, so callers can use it in their place.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Geometry;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class EdgeMappingStrategyService : IEdgeMappingService {
        /// <summary>
        /// Used only for Line edges.
        /// </summary>
        private readonly IEdgeMappingService mappingServiceForLine;
        /// <summary>
        /// Handles both Circle3Points and CircleCenterPoint edges; the service itself tells the two
        /// forms apart from the edge's shape.
        /// </summary>
        private readonly IEdgeMappingService mappingServiceForCircle3Points;
        /// <summary>
        /// Fallback for every shape without an on-curve test; it matches by end points only.
        /// </summary>
        private readonly IEdgeMappingService mappingServiceDefault;

        /// <summary>
        /// Arguments are stored as given and nothing is checked for null, so a missing service
        /// fails only when its shape is first mapped.
        /// </summary>
        public EdgeMappingStrategyService(IEdgeMappingService mappingServiceForLine, IEdgeMappingService mappingServiceForCircle3Points, IEdgeMappingService mappingServiceDefault) {
            this.mappingServiceForLine = mappingServiceForLine;
            this.mappingServiceForCircle3Points = mappingServiceForCircle3Points;
            this.mappingServiceDefault = mappingServiceDefault;
        }

        public bool MapToGivenEdge(Curve<ICoordinate> edge, IReadOnlyList<Point> points) {
            switch (edge.GeometricalShape) {
                case CurveGeometricalShape.Line:
                    return mappingServiceForLine.MapToGivenEdge(edge, points);

                // Arcs are matched by end points only, so interior result points are not checked
                // against the arc.
                case CurveGeometricalShape.Arc:
                    return mappingServiceDefault.MapToGivenEdge(edge, points);

                case CurveGeometricalShape.Circle3Points:
                    return mappingServiceForCircle3Points.MapToGivenEdge(edge, points);

                case CurveGeometricalShape.CircleCenterPoint:
                    return mappingServiceForCircle3Points.MapToGivenEdge(edge, points);

                case CurveGeometricalShape.Parabola:
                    return mappingServiceDefault.MapToGivenEdge(edge, points);

                case CurveGeometricalShape.Ellipse:
                    return mappingServiceDefault.MapToGivenEdge(edge, points);

                case CurveGeometricalShape.BSpline:
                    return mappingServiceDefault.MapToGivenEdge(edge, points);

                case CurveGeometricalShape.Unknown:
                    return mappingServiceDefault.MapToGivenEdge(edge, points);

                // Any shape value not listed above throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
