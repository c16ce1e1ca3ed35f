using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Libraries
{
    public sealed class SenStructuralMaterialProfile : Profile
    {
        private readonly IMaterialNameService materialNameService;

        public SenStructuralMaterialProfile(IMaterialNameService materialNameService)
        {
            this.materialNameService = Guard.IsNotNull(materialNameService, nameof(materialNameService));

            // The program keeps name and grade in one name, "name{grade}"; the other profiles find
            // materials by that name (GetMaterialReferenceObject), so both directions register the
            // mapped material under its own name.
            CreateMap<StructuralMaterial, SenStructuralMaterial>()
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src => this.materialNameService.GetSenMaterialNameFromAdmMaterial(src.Name, src.Quality)))
                .ForMember(dest => dest.Color, opt => opt.Ignore())
                .AddDestinationItemToDictionary()
                .ReverseMap()
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src => this.materialNameService.GetAdmMaterialNameFromSenMaterialName(src.Name)))
                .ForMember(dest => dest.Quality, opt => opt.MapFrom(src => this.materialNameService.GetAdmMaterialQualityFromSenMaterialName(src.Name)))
                .AddDestinationItemToDictionary();
        }
    }
}
