/*
 * Converts point loads between the analysis model and the Sen data-access model in both
 * directions. Going to the Sen side, the load case is replaced by a Sen load case found by name
 * through the mapping context, and each optional direction component becomes a plain newton value.
 * The reverse map looks up the load case by name among analysis-model load cases and ignores all
 * three direction components, so they are not carried back.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralPointActionFreeProfile : Profile
    {
        public SenStructuralPointActionFreeProfile()
        {
            CreateMap<AnalysisDataModel.Loads.StructuralPointActionFree, SenStructuralPointActionFree>()
               .ForMember(dest => dest.LoadCase,
                          opt =>
                          {
                              // The load case is looked up by name instead of being mapped again,
                              // so the matching Sen load case must already be available through
                              // the context, and source.LoadCase must be non-null.
                              opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name));

                          })
               .ForMember(destination => destination.DirectionVectorX, opt =>
                opt.MapFrom((source, dest, member) =>
                {
                    var directionVectorX = source.DirectionVectorX;
                    if (directionVectorX.HasValue)
                    {
                        // Reads the force in newtons, so a component of 2.5 kN yields 2500.
                        return directionVectorX.GetValueOrDefault().Newtons;
                    }
                    // A missing component maps to 0 rather than to null.
                    return 0;
                }))
               .ForMember(destination => destination.DirectionVectorY, opt =>
                opt.MapFrom((source, dest, member) =>
                {
                    var directionVectorY = source.DirectionVectorY;
                    if (directionVectorY.HasValue)
                    {
                        return directionVectorY.GetValueOrDefault().Newtons;
                    }
                    return 0;
                }))
               .ForMember(destination => destination.DirectionVectorZ, opt =>
                opt.MapFrom((source, dest, member) =>
                {
                    var directionVectorZ = source.DirectionVectorZ;
                    if (directionVectorZ.HasValue)
                    {
                        return directionVectorZ.GetValueOrDefault().Newtons;
                    }
                    return 0;
                }))
               .ReverseMap()
               .ForMember(x=> x.LoadCase,
                          opt =>
                          {
                              // Mirrors the forward lookup and returns the analysis-model load
                              // case with the same name.
                              opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<AnalysisDataModel.Loads.StructuralLoadCase>(source.LoadCase.Name));

                          })
               .ForMember(destination => destination.DirectionVectorX, options => options.Ignore())
               .ForMember(destination => destination.DirectionVectorY, options => options.Ignore())
               .ForMember(destination => destination.DirectionVectorZ, options => options.Ignore());

        }
    }
}
