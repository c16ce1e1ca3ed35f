/*
 * Converts curve loads on slab edges between the analysis data model and the single Sen slab-edge
 * action type, in both directions, using AutoMapper. Going to Sen, the abstract map ignores the
 * reference members and includes three concrete maps: plain edge, opening edge and subregion edge.
 * Each concrete map fills its own reference member (surface, opening or region) and the edge,
 * looking objects up by name through the resolution context. Coming back, ConstructAdm picks the
 * concrete model type from whichever Sen reference is set. The concrete reverse maps then rebuild
 * StructuralReference, set ForceAction and copy coordinate data.
 */
using System;
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
  /// <summary>
  /// Profile mapping classes from <see cref="StructuralCurveActionAbstract{TActionDirection,TMagnitude}"/> to <see cref="SenStructuralCurveActionOnSlabEdge"/> and the otherway round.
  /// </summary>
  public class SenStructuralCurveActionOnSlabEdgeProfile : SenStructuralCurveActionOnSlabEdgeProfileBase
  {
    #region Constructors and Destructors

    /// <summary>
    ///   Initializes a new instance of the <see cref="SenStructuralCurveActionOnSlabEdgeProfile" /> class.
    /// </summary>
    public SenStructuralCurveActionOnSlabEdgeProfile()
    {
      // abstract mapping
      CreateMap<StructuralCurveActionAbstract<ActionDirection, UnitsNet.ForcePerLength>, SenStructuralCurveActionOnSlabEdge>()
        .ValidateMemberList(MemberList.None)
        .Include<StructuralCurveAction<CurveStructuralReferenceOnEdge>, SenStructuralCurveActionOnSlabEdge>()
        .Include<StructuralCurveAction<CurveStructuralReferenceOnOpeningEdge>, SenStructuralCurveActionOnSlabEdge>()
        .Include<StructuralCurveAction<CurveStructuralReferenceOnSubregionEdge>, SenStructuralCurveActionOnSlabEdge>()
        .ForMember(dest => dest.Surface, opt => opt.Ignore())
        .ForMember(dest => dest.Opening, opt => opt.Ignore())
        .ForMember(dest => dest.Region, opt => opt.Ignore())
        .ForMember(dest => dest.Surface, opt => opt.Ignore())
        .ForMember(dest => dest.InternalEdge, opt => opt.Ignore())
        .MappingToSenBase<ActionDirection, UnitsNet.ForcePerLength, SenStructuralCurveActionOnSlabEdge>()
        .ForMember(dest => dest.Value2, opt => opt.MapFrom(source => ReadValue2(source)))
        .AddDestinationItemToDictionary();

      // Reverse abstract map. The load case is resolved by name from the context. Construction
      // goes through ConstructAdm, which calls context.Mapper.Map on the ReverseMap-generated
      // concrete maps below, so those maps must stay registered for this one to work.
      CreateMap<SenStructuralCurveActionOnSlabEdge, StructuralCurveActionAbstract<ActionDirection, UnitsNet.ForcePerLength>>()
        .ValidateMemberList(MemberList.None)
        .Include<SenStructuralCurveActionOnSlabEdge, StructuralCurveAction<CurveStructuralReferenceOnEdge>>()
        .Include<SenStructuralCurveActionOnSlabEdge, StructuralCurveAction<CurveStructuralReferenceOnOpeningEdge>>()
        .Include<SenStructuralCurveActionOnSlabEdge, StructuralCurveAction<CurveStructuralReferenceOnSubregionEdge>>()
        .ForMember(dest => dest.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
        .ConstructUsing((sen, context) => ConstructAdm(sen, context))
        .AddDestinationItemToDictionary();

      // actionOnSlabEdge
      CreateMap<StructuralCurveAction<CurveStructuralReferenceOnEdge>, SenStructuralCurveActionOnSlabEdge>()
        .ForMember(dest => dest.Surface, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMember>(source.StructuralReference.Member2D.Name)))
        .ForMember(dest => dest.Edge, opt => opt.MapFrom((source, dest, member, ctx) => source.StructuralReference.Edge))
        .ForMember(dest => dest.InternalEdge, opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveEdge>(source.StructuralReference.InternalEdge?.Name)))
        .AfterMap(
          (source, destination, context) =>
          {
            // Edge is assigned again after the ForMember above and always overwrites it. The value
            // comes from the base class's converterToSen, and converterToSen.InvalidValue is used
            // when Convert yields null, for example when the source or its reference is missing.
            destination.Edge = this.converterToSen.Convert(source?.StructuralReference?.Edge) ?? this.converterToSen.InvalidValue;

            // case of internalSurface with
            if (source?.StructuralReference?.InternalEdge != null && destination.Edge == 0)
            {
              // An edge value of 0 becomes 1 only when the reference names an internal edge.
              // Without an internal edge, 0 is kept.
              destination.Edge = 1;
            }
          })
        .ReverseMap()
        .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => this.CreateReference(source, ctx)))
        .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => CurveForceAction.Distributed))
        .AfterMap((source, destination, context) => new global::Tortetra.Conversion.Implementation.Converters.SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination));

      // actionOnSlabOpeningEdge
      CreateMap<StructuralCurveAction<CurveStructuralReferenceOnOpeningEdge>, SenStructuralCurveActionOnSlabEdge>()
        .ForMember(dest => dest.Opening, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMemberOpening>(source.StructuralReference.Opening.Name)))
        .ForMember(dest => dest.Edge, opt => opt.MapFrom((source, dest, member, ctx) => source.StructuralReference.Edge))
        .ReverseMap()
        .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => this.CreateReferenceOpening(source, ctx)))
        .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => CurveForceAction.DistributedOpening))
        .AfterMap(
          (source, destination, context) => new global::Tortetra.Conversion.Implementation.Converters.SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination));

      // actionOnSlabSubregionEdge
      CreateMap<StructuralCurveAction<CurveStructuralReferenceOnSubregionEdge>, SenStructuralCurveActionOnSlabEdge>()
        .ForMember(dest => dest.Region, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMemberRegion>(source.StructuralReference.Subregion.Name)))
        .ForMember(dest => dest.Edge, opt => opt.MapFrom((source, dest, member, ctx) => source.StructuralReference.Edge))
        .ReverseMap()
        .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => this.CreateReferenceRegion(source, ctx)))
        .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => CurveForceAction.DistributedSubregion))
        .AfterMap(
          (source, destination, context) => new global::Tortetra.Conversion.Implementation.Converters.SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination));
    }
    #endregion
    
    #region Non-Public Methods

    /// <summary>
    /// Chooses the concrete analysis type in a fixed priority: Opening, then Region, then
    /// InternalEdge or Surface. For example, if both Opening and Surface are set, the result is an
    /// opening-edge action and Surface plays no part in the choice.
    /// </summary>
    private StructuralCurveActionAbstract<ActionDirection, UnitsNet.ForcePerLength> ConstructAdm(SenStructuralCurveActionOnSlabEdgeBase sen, ResolutionContext context)
    {
      // Both arguments are required, because the method reads sen's reference members and maps
      // through context.Mapper.
      Guard.IsNotNull(sen, nameof(sen));
      Guard.IsNotNull(context, nameof(context));

      // Stays null unless one branch runs. This lets the check at the end catch both "no reference
      // set" and a Map call that returns null.
      StructuralCurveActionAbstract<ActionDirection, UnitsNet.ForcePerLength> result = null;

      // Opening is tested first, so an action on an opening edge is never treated as a plain
      // surface edge, even if Surface is also set.
      if (sen.Opening != null)
      {
        // Runs the reverse of the opening-edge map, which builds the reference with
        // CreateReferenceOpening and sets ForceAction to DistributedOpening.
        result = context.Mapper.Map<StructuralCurveAction<CurveStructuralReferenceOnOpeningEdge>>(sen);
      }
      else if (sen.Region != null)
      {
        // Runs the reverse of the subregion-edge map, which builds the reference with
        // CreateReferenceRegion and sets ForceAction to DistributedSubregion.
        result = context.Mapper.Map<StructuralCurveAction<CurveStructuralReferenceOnSubregionEdge>>(sen);
      }
      else if (sen.InternalEdge != null || sen.Surface != null)
      {
        // Either an internal edge or a surface is enough to select the plain-edge map. That map
        // builds its reference with CreateReference and sets ForceAction to Distributed.
        result = context.Mapper.Map<StructuralCurveAction<CurveStructuralReferenceOnEdge>>(sen);
      }

      // Reached with null when Opening, Region, InternalEdge and Surface are all null, or when the
      // chosen Map call returned null.
      if (result == null)
      {
        // The construction fails with this exception instead of returning null to AutoMapper.
        throw new NotSupportedException("CurveActionOnSlabEdge is not supported !");
      }

      // The returned object is already fully mapped by the concrete map. After this, the abstract
      // map's LoadCase resolution and AddDestinationItemToDictionary still apply.
      return result;
    }
    #endregion
  }
}
