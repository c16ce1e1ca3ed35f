/*
 * Declares an AutoMapper converter type from MemberThickness over one coordinate type to
 * MemberThickness over another, with both types constrained to ICoordinate; [UsedImplicitly] marks
 * it as reached without direct references.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using JetBrains.Annotations;
using MathNet.Spatial.Euclidean;
using ModelExchanger.AnalysisDataModel.Helpers.Extensions;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters
{
    [UsedImplicitly]
    public class MemberThicknessConverter<TSource, TDestination> :
        ITypeConverter<MemberThickness<TSource>, MemberThickness<TDestination>>
        where TSource : ICoordinate
        where TDestination : ICoordinate
    {
    }
}
