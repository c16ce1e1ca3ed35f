/*
 * Maps structural proxy elements between the analysis data model and the Tortetra model in both
 * directions. In each direction the Material member is resolved from the mapping context through
 * GetMaterialReferenceObject with the injected material-name service. Each mapped element is then
 * passed to AddDestinationItemToDictionary.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using static ModelExchanger.Tortetra.Conversion.Implementation.Extensions.SenAutoMapperExtensions;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Solid3D
{
	public class SenStructuralProxyElementProfile : Profile
	{
		private readonly IMaterialNameService materialNameService;

		public SenStructuralProxyElementProfile(IMaterialNameService materialNameService)
		{
			// The service is checked before any map is defined, because both material lambdas use
			// this field every time an element is mapped.
			this.materialNameService = Guard.IsNotNull(materialNameService, nameof(materialNameService));

			// ReverseMap builds the opposite map, and that map gets its own Material resolver. The
			// forward resolver applies only to the forward map.
			CreateMap<StructuralProxyElement, SenStructuralProxyElement>()
				.ForMember(destination => destination.Material, options =>
					options.MapFrom((source, destination, member, context) => 
						   context.GetMaterialReferenceObject(source.Material, this.materialNameService)))

				.AddDestinationItemToDictionary()
				.ReverseMap()
				.ForMember(destination => destination.Material,
					options => options.MapFrom((source, destination, member, context) => context.GetMaterialReferenceObject(source.Material, this.materialNameService)))
				.AddDestinationItemToDictionary();
		}
	}
}
