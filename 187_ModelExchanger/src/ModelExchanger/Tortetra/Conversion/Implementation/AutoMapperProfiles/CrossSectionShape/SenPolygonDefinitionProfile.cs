/*
 * Registers two-way AutoMapper maps between PolygonDefinition and SenPolygonDefinition, where in
 * each direction the Material member is built by passing the source material and the injected
 * material name service to the mapping context's GetMaterialReferenceObject helper.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.CrossSectionShape
{
  using AnalysisDataModel.Libraries;
  using AnalysisDataModel.Subtypes.CrossSectionShape;
  using AutoMapper;
  using CSInfrastructure.CodeContracts;
  using DataAccess.Models.Libraries;
  using DataAccess.Models.Subtypes.CrossSectionShape;
  using Extensions;
  using Services;

  /// <summary>
  /// The sen polygon definition profile
  /// </summary>
  /// <seealso cref="AutoMapper.Profile" />
  public sealed class SenPolygonDefinitionProfile : Profile
  {
    /// <summary>
    /// The material name service
    /// </summary>
    private readonly IMaterialNameService materialNameService;

    /// <summary>
    /// Initializes a new instance of the <see cref="SenPolygonDefinitionProfile"/> class.
    /// </summary>
    /// <param name="materialNameService">The material name service.</param>
    public SenPolygonDefinitionProfile(IMaterialNameService materialNameService)
    {
      // The field is assigned before the maps are created because the Material lambdas read it
      // each time a mapping runs.
      this.materialNameService = Guard.IsNotNull(materialNameService, nameof(materialNameService));

      // Overlap is set to 255 on every forward mapping whatever the source holds; the ForMember
      // after ReverseMap applies only to the SenPolygonDefinition to PolygonDefinition direction,
      // so the reverse map needs its own Material resolver.
      _ = this.CreateMap<PolygonDefinition, SenPolygonDefinition>()
        .ForMember(
          x => x.Material,
          opt => opt.MapFrom<SenStructuralMaterial>((
            (source, dest, member, ctx) => ctx.GetMaterialReferenceObject(source.Material, this.materialNameService))))
        .ForMember(
          destination => destination.Overlap,
          options => options.MapFrom(_ => 255))
        .ReverseMap()
        .ForMember(
          x => x.Material,
          opt => opt.MapFrom<StructuralMaterial>((
            (source, dest, member, ctx) => ctx.GetMaterialReferenceObject(source.Material, this.materialNameService))));
    }
  }
}
