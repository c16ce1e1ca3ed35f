/*
 * Maps load cases both ways between the analysis model and the Sen model. In either direction the
 * load group is resolved by name from the mapping context rather than mapped afresh, so the
 * matching group must already be available there. Each mapped case is also passed to
 * AddDestinationItemToDictionary.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralLoadCaseProfile : Profile
    {
        public SenStructuralLoadCaseProfile()
        {
            CreateMap<StructuralLoadCase, SenStructuralLoadCase>()
                    .ForMember<SenStructuralLoadGroup>(x => x.LoadGroup, opt => opt.MapFrom<SenStructuralLoadGroup>((StructuralLoadCase source, SenStructuralLoadCase dest, SenStructuralLoadGroup member, ResolutionContext ctx) =>
                    {
                        // Requires a LoadGroup on the source, because its Name is the lookup key.
                        return ctx.GetReferenceObject<SenStructuralLoadGroup>(source.LoadGroup.Name);
                    }))
                    .AddDestinationItemToDictionary<StructuralLoadCase, SenStructuralLoadCase>();

            CreateMap<SenStructuralLoadCase, StructuralLoadCase>()
                    .ForMember(x => x.LoadGroup, opt => opt.MapFrom<StructuralLoadGroup>((SenStructuralLoadCase source, StructuralLoadCase dest, StructuralLoadGroup member, ResolutionContext ctx) =>
                    {
                        return ctx.GetReferenceObject<StructuralLoadGroup>(source.LoadGroup.Name);
                    }))
                    .ForMember(x => x.Duration, opt => opt.MapFrom<Duration?>(source => CheckDuration(source.ActionType, source.Duration)))
                    .AddDestinationItemToDictionary<SenStructuralLoadCase, StructuralLoadCase>();
        }

        /// <summary>
        /// Only the Sen-to-core direction applies this. A Permanent case gets a null duration
        /// whatever its Sen value, and every other action type keeps its Sen duration unchanged.
        /// </summary>
        private Duration? CheckDuration(ActionType actionType, Duration senDuration) =>
            actionType == ActionType.Permanent
                ? null
                : senDuration;
    }
}
