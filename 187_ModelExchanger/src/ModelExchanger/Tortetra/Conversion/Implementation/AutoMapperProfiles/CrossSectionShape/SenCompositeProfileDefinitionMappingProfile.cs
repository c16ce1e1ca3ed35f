namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.CrossSectionShape
{
  using AnalysisDataModel.Subtypes.CrossSectionShape;
  using AutoMapper;
  using DataAccess.Models.Subtypes.CrossSectionShape;
  using MappingAction.CrossSectionShapes;

  /// <summary>
  /// The sen composite profile definition mapping profile
  /// </summary>
  /// <seealso cref="Profile" />
  public sealed class SenCompositeProfileDefinitionMappingProfile : Profile
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SenCompositeProfileDefinitionMappingProfile" /> class.
    /// </summary>
    public SenCompositeProfileDefinitionMappingProfile()
    {
      // AfterMap applies only to the neutral-to-application direction; ReverseMap builds the
      // opposite map without copying after-map actions, so OverlapMappingAction never runs when
      // mapping back.
      _ = this.CreateMap<CompositeProfileDefinition, SenCompositeProfileDefinition>()
        .AfterMap<OverlapMappingAction>()
        .ReverseMap();
    }
  }
}
