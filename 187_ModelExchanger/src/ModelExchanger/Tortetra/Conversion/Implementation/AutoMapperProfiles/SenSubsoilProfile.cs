using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    public class SenSubsoilProfile : Profile
    {
        public SenSubsoilProfile()
        {
            // Surface supports find their subsoil by its unique name, so subsoils are registered
            // under it in both directions.
            CreateMap<Subsoil, SenSubsoil>()
                .ForMember(dest => dest.Name, opt => opt.Ignore())
                .ForMember(dest => dest.Id, opt => opt.Ignore())
                .AddDestinationItemToDictionary(dest => dest.UniqueName)
                .ReverseMap()
                .AddDestinationItemToDictionary(dest => dest.UniqueName);
        }
    }
}
