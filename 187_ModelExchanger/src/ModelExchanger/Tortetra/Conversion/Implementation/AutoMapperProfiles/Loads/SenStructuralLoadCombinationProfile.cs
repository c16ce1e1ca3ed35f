/*
 * Maps a load combination from the analysis model into the Sen model. Combinations is skipped
 * during member mapping. It is rebuilt in AfterMap, once the other members are set, by an
 * enumerable converter that wraps StructuralLoadCombinationDataConverterToSen.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Infrastructure;
using ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralLoadCombinationProfile : Profile
    {
        /// <summary>
        /// There is one converter instance per profile, and it is reused for every combination this
        /// profile maps.
        /// </summary>
        private readonly EnumerableConverterGeneral<StructuralLoadCombinationData, StructuralLoadCombinationDataBase<SenStructuralLoadCase>, SenStructuralLoadCase> toSen = new(new StructuralLoadCombinationDataConverterToSen());

        public SenStructuralLoadCombinationProfile()
        {
            CreateMap<StructuralLoadCombination, SenStructuralLoadCombination>()
                .ForMember(destination => destination.Combinations, help => help.Ignore())
                .AddDestinationItemToDictionary<StructuralLoadCombination, SenStructuralLoadCombination>()
                .AfterMap((source, destination, context) =>
                    {
                        // The converter receives the whole source, the current destination list
                        // and the context, and its result replaces Combinations.
                        destination.Combinations = toSen.Convert(source, destination.Combinations, context);
                    });
        }
    }
}
