/*
 * Defines a two-way AutoMapper mapping between a point moment on a beam in the analysis model and
 * its Tortetra data-access counterpart. In each direction, the referenced curve member and load
 * case are fetched by name from the mapping context instead of being mapped again. Placement
 * fields are left out of convention mapping and handled by a converter in AfterMap.
 */
using System;
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Points;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.Converters;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    /// <summary>
    /// AutoMapper discovers this profile and applies the constructor's map configuration when it is
    /// registered.
    /// </summary>
    public class SenStructuralPointMomentOnBeamProfile : Profile
    {
        public SenStructuralPointMomentOnBeamProfile()
        {
            // In the reverse map, the StructuralReference resolver builds a new reference around
            // the looked-up member before AfterMap runs. This order lets the converter write
            // placement data into destination.StructuralReference. ForceAction has no counterpart
            // on the data-access side, so it is always set to NotSet.
            CreateMap<StructuralPointMoment<PointStructuralReferenceOnBeam>, SenStructuralPointMomentOnBeam>()
                .ForMember(x => x.ReferenceMember, opt => opt.MapFrom<SenStructuralCurveMember>((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<SenStructuralCurveMember>(source.StructuralReference.ReferenceMember.Name)))
                .ForMember(x => x.LoadCase, opt => opt.MapFrom<SenStructuralLoadCase>((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(x => x.Origin, y => y.Ignore())
                .ForMember(x => x.Extent, y => y.Ignore())
                .ForMember(x => x.CoordinateDefinition, y => y.Ignore())
                .ForMember(x => x.Position, y => y.Ignore())
                .ForMember(x => x.Repeat, y => y.Ignore())
                .ForMember(x => x.DeltaX, y => y.Ignore())
                .AfterMap((source, destination, context) => new HasPointStructuralActionOnBeamFromCoreConverter().Convert(source.StructuralReference, destination))
                .AddDestinationItemToDictionary(null)
                .ReverseMap()
                .ForMember(x => x.ForceAction, opt => opt.MapFrom(source => PointForceAction.NotSet))
                .ForMember(x => x.StructuralReference, opt => opt.MapFrom<PointStructuralReferenceOnBeam>((source, dest, member, ctx) =>
                    new PointStructuralReferenceOnBeam(ctx.GetReferenceObject<StructuralCurveMember>(source.ReferenceMember.Name))))
                .ForMember(x => x.LoadCase, opt => opt.MapFrom<StructuralLoadCase>((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
                .AfterMap((source, destination, context) => new SenIHasPointStructuralActionOnBeamToCoreConverter().Convert(source, destination.StructuralReference))
                .AddDestinationItemToDictionary(null);
        }
    }
}
