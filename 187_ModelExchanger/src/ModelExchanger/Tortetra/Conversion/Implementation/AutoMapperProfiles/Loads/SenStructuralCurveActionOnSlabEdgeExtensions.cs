/*
 * Adds an AutoMapper extension that fills the members shared by every edge curve-action target
 * from a generic curve action. Concrete mappings can chain it instead of repeating these rules.
 */
using System;
using System.Linq.Expressions;
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public static class SenStructuralCurveActionOnSlabEdgeExtensions
    {
        /// <summary>
        /// LoadCase is resolved by its name through the resolution context. Start and end points
        /// pass through unchanged for relative coordinates. Otherwise they take the absolute length
        /// in meters, so 2.5 m becomes 2.5, and that absolute value must then be set.
        /// </summary>
        public static IMappingExpression<StructuralCurveActionAbstract<TDirection, TValue>, TSen> MappingToSenBase<TDirection, TValue, TSen>(this IMappingExpression<StructuralCurveActionAbstract<TDirection, TValue>, TSen> mapping)
            where TDirection : Enum
            where TValue : struct, IQuantity
            where TSen : SenStructuralCurveActionOnSlabEdgeBase => mapping
            .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>((source.LoadCase).Name)))
            .ForMember(x => x.StartPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == CurveLengthType.RelativeLength ? x.StartPointRelative : (double?) x.StartPointAbsolute!.Value.Meters))
            .ForMember(x => x.EndPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == CurveLengthType.RelativeLength ? x.EndPointRelative : (double?) x.EndPointAbsolute!.Value.Meters));
    }
}
