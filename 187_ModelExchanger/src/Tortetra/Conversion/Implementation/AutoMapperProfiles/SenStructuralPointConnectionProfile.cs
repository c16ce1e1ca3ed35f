using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    /// <summary>
    /// Provides an AutoMapper profile for <see cref="SenStructuralPointConnection"/>.
    /// </summary>
    public class SenStructuralPointConnectionProfile : Profile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SenStructuralPointConnectionProfile" /> class.
        /// </summary>
        public SenStructuralPointConnectionProfile()
        {
            // The mapped object is added to the context dictionary in both directions. Later
            // profiles look objects up there by name, so point connections must be mapped before
            // anything that refers to them.
            CreateMap<StructuralPointConnection, SenStructuralPointConnection>()
                .AddDestinationItemToDictionary(null)
                .ReverseMap()
                .AddDestinationItemToDictionary(null);
        }
    }
}
