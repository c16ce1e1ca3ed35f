/*
 * Maps free surface actions between the analysis model and the Sen data model in both directions,
 * replacing the load case reference with an object of the target model's type looked up by name
 * through the mapping context.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralSurfaceActionFreeProfile : Profile
    {
        public SenStructuralSurfaceActionFreeProfile()
        {
            // Distribution is ignored only in the forward map, and the reverse map set up after
            // ReverseMap redefines just LoadCase. A null source LoadCase throws, because its Name
            // is read without a null check.
            CreateMap<StructuralSurfaceActionFree, SenStructuralSurfaceActionFree>()
                // Load Case Reference
                .ForMember(destination => destination.LoadCase,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(destination => destination.Distribution,
                    options => options.Ignore())
                .ReverseMap()
                // Load Case Reference
                .ForMember(x => x.LoadCase,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)));
        }
    }
}
