/*
 * Sets up a two-way AutoMapper mapping between the core point action on a beam and the Sen point
 * action on a beam. The reference member and load case are not copied; they are looked up by name
 * through the mapping context. The position, repeat and angle fields are ignored by the member
 * mapping, and converters run in AfterMap once member mapping is done. Each direction ends by
 * calling AddDestinationItemToDictionary for its own destination type.
 */
using System;
using System.Text;
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Points;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.Converters;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralPointActionOnBeamProfile : Profile
    {
        public SenStructuralPointActionOnBeamProfile()
        {
            // Origin, Extent, CoordinateDefinition, Position, Repeat, DeltaX and the three
            // LoadAngle members are ignored below, so AutoMapper leaves them unset here and leaves
            // them to the AfterMap converters.
            CreateMap<StructuralPointAction<PointStructuralReferenceOnBeam>,
                    SenStructuralPointActionOnBeam>()
                .ForMember(x => x.ReferenceMember, opt => opt.MapFrom((source, dest, member, ctx) =>
                {
                    // This resolves an existing Sen curve member by the core member's name instead
                    // of mapping a new one, so that member must already be in the context under
                    // that name.
                    return ctx.GetReferenceObject<SenStructuralCurveMember>(source.StructuralReference.ReferenceMember.Name);
                }))
                .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) =>
                {
                    // The load case is found by name in the same way.
                    return ctx.GetReferenceObject<SenStructuralLoadCase>(
                        source.LoadCase.Name);
                }))
                .ForMember(x => x.Origin, y => y.Ignore())
                .ForMember(x => x.Extent, y => y.Ignore())
                .ForMember(x => x.CoordinateDefinition, y => y.Ignore())
                .ForMember(x => x.Position, y => y.Ignore())
                .ForMember(x => x.Repeat, y => y.Ignore())
                .ForMember(x => x.DeltaX, y => y.Ignore())
                .ForMember(destination => destination.LoadAngle, options => options.Ignore())
                .ForMember(destination => destination.LoadAngleExport, options => options.Ignore())
                .ForMember(destination => destination.LoadAngleImport, options => options.Ignore())
                .AfterMap((source, destination, context) =>
                {
                    // AfterMap runs after the member mappings, so ReferenceMember and LoadCase are
                    // already set when these converters write to the destination.
                    new HasPointStructuralActionOnBeamFromCoreConverter()
                        .Convert(source.StructuralReference, destination);
                    new SenStructuralLoadAngledConverter()
                        .Convert(source, destination);
                })
                .AddDestinationItemToDictionary<StructuralPointAction<PointStructuralReferenceOnBeam>,
                    SenStructuralPointActionOnBeam>()
                .ReverseMap()
                .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => PointForceAction.NotAvaliable))
                .ForMember(x => x.StructuralReference,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // The reverse direction wraps the core curve member found by name in a new
                        // PointStructuralReferenceOnBeam, and ForceAction is set to NotAvaliable
                        // whatever the source holds.
                        return new PointStructuralReferenceOnBeam(ctx
                            .GetReferenceObject<StructuralCurveMember>(source.ReferenceMember.Name));
                    }))
                .ForMember(x => x.LoadCase,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        return ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name);
                    }))
                .AfterMap((source, destination, context) =>
                {
                    // This converter writes into destination.StructuralReference, which is the
                    // object created by the StructuralReference member mapping above.
                    new SenIHasPointStructuralActionOnBeamToCoreConverter().Convert(source,
                        destination.StructuralReference);
                    // The same angle converter class is used in both directions, with the source
                    // and destination types swapped.
                    new SenStructuralLoadAngledConverter().Convert(source, destination);
                })
                .AddDestinationItemToDictionary<SenStructuralPointActionOnBeam,
                    StructuralPointAction<PointStructuralReferenceOnBeam>>();
        }
    }
}
