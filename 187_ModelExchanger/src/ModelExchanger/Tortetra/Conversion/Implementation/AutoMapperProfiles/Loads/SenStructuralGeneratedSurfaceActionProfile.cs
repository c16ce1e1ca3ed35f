/*
 * Converts a generated surface action from the Sen model into a StructuralSurfaceAction. The load
 * case and the 2D member are not copied. They are looked up by name through the mapping context,
 * so objects with those names must be resolvable there when this map runs. The parent id and the
 * region and distribution references stay unset.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public sealed class SenStructuralGeneratedSurfaceActionProfile : Profile
    {
        public SenStructuralGeneratedSurfaceActionProfile()
        {
            CreateMap<SenStructuralGeneratedSurfaceAction, StructuralSurfaceAction>()
               .ForMember(x => x.Value, options => options.MapFrom(source => GetValue(source)))
               .ForMember(x => x.LoadCase, options => options.MapFrom((source, _, _, context) => context.GetReferenceObject<StructuralLoadCase>(source.LoadCase!.Name)))
               .ForMember(x => x.Member2DReference, options => options.MapFrom((source, _, _, context) => context.GetReferenceObject<StructuralSurfaceMember>(source.Member2D!.Name)))
               .ForMember(x => x.ParentId, options => options.Ignore())
               .ForMember(x => x.Member2DRegionReference, options => options.Ignore())
               .ForMember(x => x.Member2DDistributionReference, options => options.Ignore());
        }

        /// <summary>
        /// Linear pressure types, with or without projection, take their value from Coeff1, and
        /// every other type uses Q. For example, a PressureLinear action with Coeff1 2.5 and Q 0
        /// maps to 2.5.
        /// </summary>
        private static double GetValue(SenStructuralGeneratedSurfaceAction source) =>
            source.Type switch
            {
                ActionLoadType.PressureLinear or ActionLoadType.PressureLinearByProjection => source.Coeff1,
                _ => source.Q
            };
    }
}
