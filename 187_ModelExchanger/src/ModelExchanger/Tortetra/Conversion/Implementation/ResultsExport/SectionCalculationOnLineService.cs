/*
 * Measures how far a point lies along a straight edge as the straight distance from the edge's
 * start node, in meters.
 */
using Infrastructure.Geometry;
using Infrastructure.Geometry.Curves;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class SectionCalculationOnLineService : ISectionCalculationService {
        public Length Calculate(Point pointOnCurve, Curve<ICoordinate> edge) {
            // For example, start (0,0,0) and point (3,4,0) give 5 m; the end node is not used.
            Line line = new Line(new Point(edge.NodeStart.X, edge.NodeStart.Y, edge.NodeStart.Z), pointOnCurve);
            return Length.FromMeters(line.Length());
        }
    }
}
