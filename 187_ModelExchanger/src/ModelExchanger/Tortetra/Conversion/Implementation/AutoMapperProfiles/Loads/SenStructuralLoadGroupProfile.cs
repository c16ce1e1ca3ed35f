/*
 * Maps load groups both ways. ReverseMap opens the Sen-to-core map, so the AfterMap and the second
 * AddDestinationItemToDictionary that follow it apply only to that direction.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralLoadGroupProfile : Profile
    {
        /// <summary>
        /// This instance is shared by every reverse mapping. After the members are copied,
        /// CheckLoad sets Load from the source group's LoadGroupType and the mapped Load.
        /// </summary>
        SenStructuralLoadGroupToCoreConverter _toCore = new SenStructuralLoadGroupToCoreConverter();
        public SenStructuralLoadGroupProfile()
        {
            CreateMap<StructuralLoadGroup, SenStructuralLoadGroup>()
                .AddDestinationItemToDictionary<StructuralLoadGroup, SenStructuralLoadGroup>()
                .ReverseMap()
                .AfterMap((source, destination, context) => destination.Load = _toCore.CheckLoad(source.LoadGroupType, destination.Load))
                .AddDestinationItemToDictionary<SenStructuralLoadGroup, StructuralLoadGroup>();
        }
    }
}
