using System;
using System.Linq;
using Infrastructure.Geometry;
using Infrastructure.Geometry.Curves;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.AnalysisDataModel.Extensions
{
    public static class LcsTypeExtensions
    {
        /// <summary>True when the local system is given by a general direction rather than a vector.</summary>
        public static bool IsGeneral(this CurveLCSType lcs) => lcs == CurveLCSType.General;

        public static bool IsGeneral(this Member2DLCSType lcs) => lcs == Member2DLCSType.General;
    }

    public static class GeometryExtensions
    {
        public static Point ToGeometryPoint(this ICoordinate coordinate) => new Point(coordinate.X, coordinate.Y, coordinate.Z);

        /// <summary>
        /// The curve as a geometry curve: a line, or a circular arc (through three points, or by its
        /// centre). Other shapes are not supported.
        /// </summary>
        public static ICurve ToGeometryCurve(this Curve<ICoordinate> curve)
        {
            var points = curve.Nodes.Select(node => node.ToGeometryPoint()).ToArray();
            switch (curve.GeometricalShape)
            {
                case CurveGeometricalShape.Line:
                    return new Line(points.First(), points.Last());
                case CurveGeometricalShape.Arc:
                case CurveGeometricalShape.Circle:
                case CurveGeometricalShape.Circle3Points:
                    return new Circle3Points(points);
                case CurveGeometricalShape.CircleCenterPoint:
                    return new CircleCenterPoint(points);
                default:
                    throw new NotSupportedException($"{curve.GeometricalShape} curves have no geometry curve");
            }
        }
    }
}
