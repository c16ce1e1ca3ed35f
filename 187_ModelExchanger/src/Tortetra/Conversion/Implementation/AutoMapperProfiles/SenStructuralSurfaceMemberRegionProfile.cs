/*
 * Maps structural surface member regions between the analysis model and the Sen data-access model
 * in both directions. Material and Member2D are not mapped as nested objects. Member2D is resolved
 * by Name through the mapping context. Material goes through a context helper that also receives
 * the injected material name service. Because the constructor takes that service, the profile must
 * be built with it rather than without arguments.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Extensions;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    /// <summary>
    /// Provides an AutoMapper profile for <see cref="SenStructuralSurfaceMemberRegion"/>.
    /// </summary>
    public class SenStructuralSurfaceMemberRegionProfile : Profile
    {
        /// <summary>
        /// The material name service.
        /// </summary>
        private readonly IMaterialNameService materialNameService;

        /// <summary>
        /// Initializes a new instance of the <see cref="SenStructuralSurfaceMemberRegionProfile"/> class.
        /// </summary>
        /// <param name="materialNameService">The material name service.</param>
        public SenStructuralSurfaceMemberRegionProfile(IMaterialNameService materialNameService)
        {
            // The stored service is read by the Material lambdas each time a map runs, not when
            // the maps are configured, so the same instance serves both directions.
            this.materialNameService = Guard.IsNotNull(materialNameService, nameof(materialNameService));

            // Member2D must be non-null and derive from StructuralAnalysisObjectBase for its Name
            // to be read here; the reverse direction reads Name directly.
            CreateMap<StructuralSurfaceMemberRegion, SenStructuralSurfaceMemberRegion>()
                .ForMember(x => x.Material, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetMaterialReferenceObject(source.Material, this.materialNameService)))
                .ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMember>(((StructuralAnalysisObjectBase)source.Member2D).Name)))
                .ReverseMap()
                .ForMember(x => x.Material, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetMaterialReferenceObject(source.Material, this.materialNameService)))
                .ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralSurfaceMember>(source.Member2D.Name)));
        }
    }
}
