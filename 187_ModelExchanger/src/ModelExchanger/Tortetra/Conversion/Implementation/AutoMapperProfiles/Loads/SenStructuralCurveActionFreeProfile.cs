/*
 * Maps curve load actions both ways between StructuralCurveActionFree and
 * SenStructuralCurveActionFree with AutoMapper. In the forward map, each force-per-length quantity
 * becomes a plain number in newtons per metre. In the reverse map, the load values go through a
 * converter, and the direction vectors are left unmapped. In both directions the load case is not
 * copied but looked up by name in the mapping context, so that load case must be resolvable there
 * first.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using UnitsNet;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralCurveActionFreeProfile : Profile
    {
        /// <summary>
        /// One converter instance, created with the profile, serves every reverse mapping this
        /// profile performs.
        /// </summary>
        private readonly SenStructuralCurveActionFreeValueToCoreConverter _toCoreValueConverter = new SenStructuralCurveActionFreeValueToCoreConverter();

        public SenStructuralCurveActionFreeProfile()
        {
            CreateMap<StructuralCurveActionFree, SenStructuralCurveActionFree>()
                .ForMember(destination => destination.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(destination => destination.Value1, opt => opt.MapFrom(source => source.Value1.NewtonsPerMeter))
                .ForMember(destination => destination.Value2, opt => opt.MapFrom((source, dest, member) => source.Value2?.NewtonsPerMeter ?? 0))
                .ForMember(destination => destination.DirectionVectorX, opt => opt.MapFrom((source, dest, member) => source.DirectionVectorX?.NewtonsPerMeter ?? 0))
                .ForMember(destination => destination.DirectionVectorY, opt => opt.MapFrom((source, dest, member) => source.DirectionVectorY?.NewtonsPerMeter ?? 0))
                .ForMember(destination => destination.DirectionVectorZ, opt => opt.MapFrom((source, dest, member) => source.DirectionVectorZ?.NewtonsPerMeter ?? 0))
                .ForMember(destination => destination.DirectionVectorX2, opt => opt.MapFrom((source, dest, member) => source.DirectionVectorX2?.NewtonsPerMeter ?? 0))
                .ForMember(destination => destination.DirectionVectorY2, opt => opt.MapFrom((source, dest, member) => source.DirectionVectorY2?.NewtonsPerMeter ?? 0))
                .ForMember(destination => destination.DirectionVectorZ2, opt => opt.MapFrom((source, dest, member) => source.DirectionVectorZ2?.NewtonsPerMeter ?? 0))
                .ReverseMap()
                .ForMember(destination => destination.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(destination => destination.Value1, opt => opt.MapFrom(source => _toCoreValueConverter.ConvertValue1(source.Value1)))
                .ForMember(destination => destination.Value2, opt => opt.MapFrom(source => _toCoreValueConverter.ConvertValue2(source.Value2, source.Distribution)))
                .ForMember(destination => destination.DirectionVectorX, options => options.Ignore())
                .ForMember(destination => destination.DirectionVectorY, options => options.Ignore())
                .ForMember(destination => destination.DirectionVectorZ, options => options.Ignore())
                .ForMember(destination => destination.DirectionVectorX2, options => options.Ignore())
                .ForMember(destination => destination.DirectionVectorY2, options => options.Ignore())
                .ForMember(destination => destination.DirectionVectorZ2, options => options.Ignore());
        }   
    }
}
