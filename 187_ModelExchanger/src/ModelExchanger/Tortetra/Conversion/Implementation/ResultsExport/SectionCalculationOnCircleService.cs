/*
 * Measures how far a point lies along a circular edge from its beginning, as arc length. The arc
 * length is the angle between the center-to-begin and center-to-point directions times the radius.
 */
using System;
using Infrastructure.Geometry;
using Infrastructure.Geometry.Curves;
using ModelExchanger.AnalysisDataModel.Extensions;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class SectionCalculationOnCircleService : ISectionCalculationService {
        public Length Calculate(Point pointOnCurve, Curve<ICoordinate> edge) {
            // The cast throws if the edge's geometry curve is not circular.
            CircularBase circle = (CircularBase)edge.ToGeometryCurve();

            Vector vectorCenterToBegin = !(circle.Begin - circle.Center);
            Vector vectorCenterToPoint = !(pointOnCurve - circle.Center);
            double dotProduct = vectorCenterToBegin | vectorCenterToPoint;
            // Acos returns 0 to pi radians, so the result is at most half the circumference; a
            // quarter turn on radius 2 m gives about 3.14 m.
            double angle = Math.Acos(dotProduct);

            return Length.FromMeters(angle * circle.Radius);
        }
    }
}
