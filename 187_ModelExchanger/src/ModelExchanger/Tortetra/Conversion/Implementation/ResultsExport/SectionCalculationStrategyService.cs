/*
 * Computes the section of a point on an edge by handing the work to one of two injected services,
 * chosen by the edge's geometric shape. The class implements the same interface it delegates to,
 * so callers can use it in place of either service.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using AnalysisDataModel.Enums;
    using AnalysisDataModel.Subtypes;
    using Infrastructure.Geometry;
    using Shared.Models.Interfaces;
    using System;
    using UnitsNet;

    public sealed class SectionCalculationStrategyService : ISectionCalculationService
    {
        private readonly ISectionCalculationService sectionCalculationOnLineService;
        private readonly ISectionCalculationService sectionCalculationOnCircleService;
        public SectionCalculationStrategyService(
            ISectionCalculationService sectionCalculationOnLineService,
            ISectionCalculationService sectionCalculationOnCircleService)
        {
            this.sectionCalculationOnLineService = sectionCalculationOnLineService;
            this.sectionCalculationOnCircleService = sectionCalculationOnCircleService;
        }

        public Length Calculate(Point pointOnCurve, Curve<ICoordinate> edge)
        {
            switch (edge.GeometricalShape)
            {
                case CurveGeometricalShape.Line:
                    return this.sectionCalculationOnLineService.Calculate(pointOnCurve, edge);
                // Elliptical, parabolic and circular edges all go to the circle service, and only
                // straight lines use the line service.
                case CurveGeometricalShape.Elliptical:
                case CurveGeometricalShape.Parabola:
                case CurveGeometricalShape.Circle:
                    return this.sectionCalculationOnCircleService.Calculate(pointOnCurve, edge);
                default:
                    // Any other shape value throws NotSupportedException rather than falling
                    // through to either service.
                    throw new NotSupportedException();
            }
        }
    }
}
