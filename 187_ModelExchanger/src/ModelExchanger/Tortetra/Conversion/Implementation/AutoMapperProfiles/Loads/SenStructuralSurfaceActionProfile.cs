/*
 * Maps surface actions between the analysis model and the Sen data model in both directions. Each
 * reference (surface member, member region, action distribution and load case) becomes an object
 * of the target model's type, found by name through the mapping context instead of being mapped
 * member by member. Both directions end by passing the mapped item to
 * AddDestinationItemToDictionary.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralSurfaceActionProfile : Profile
    {
        /// <summary>
        /// Rules before ReverseMap configure the forward map, and every ForMember after it
        /// configures the reverse map, so each reference rule is written twice with the other
        /// model's types.
        /// </summary>
        public SenStructuralSurfaceActionProfile()
        {
            // The three member references are optional: when a source reference is absent, the ?.
            // operator hands SafeGetReferenceObject a null name. LoadCase is read without ?. in
            // both directions, so it must be set or the mapping throws.
            CreateMap<StructuralSurfaceAction, SenStructuralSurfaceAction>()
                // Member 2D Reference
                .ForMember(x => x.Member2DReference,
                    opt => opt.MapFrom((source, dest, member, ctx) => 
                        ctx.SafeGetReferenceObject<SenStructuralSurfaceMember>(source.Member2DReference?.Name)))
                // Member 2D Region Reference
                .ForMember(x => x.Member2DRegionReference,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.SafeGetReferenceObject<SenStructuralSurfaceMemberRegion>(source.Member2DRegionReference?.Name)))
                // Member 2D Distribution Reference
                .ForMember(x => x.Member2DDistributionReference,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.SafeGetReferenceObject<SenStructuralSurfaceActionDistribution>(source.Member2DDistributionReference?.Name)))
                // Load Case Reference
                .ForMember(x => x.LoadCase,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .AddDestinationItemToDictionary()
                .ReverseMap()
                // Member 2D Reference
                .ForMember(x => x.Member2DReference,
                    opt => opt.MapFrom((source, dest, member, ctx) => 
                        ctx.SafeGetReferenceObject<StructuralSurfaceMember>(source.Member2DReference?.Name)))
                // Member 2D Region Reference
                .ForMember(x => x.Member2DRegionReference,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.SafeGetReferenceObject<StructuralSurfaceMemberRegion>(source.Member2DRegionReference?.Name)))
                // Member 2D Distribution Reference
                .ForMember(x => x.Member2DDistributionReference,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.SafeGetReferenceObject<StructuralSurfaceActionDistribution>(source.Member2DDistributionReference?.Name)))
                // Load Case Reference
                .ForMember(x => x.LoadCase,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
                .AddDestinationItemToDictionary();
        }
    }
}
