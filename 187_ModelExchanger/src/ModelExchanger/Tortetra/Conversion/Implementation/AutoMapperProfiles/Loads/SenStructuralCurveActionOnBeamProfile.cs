/*
 * Maps a curve load on a beam between the analysis data model and the Tortetra model, in both
 * directions, on one pair of types. Each direction resolves the load case and beam member by name
 * through reference objects held in the mapping context, so those objects must be mapped before
 * the load. Going to Tortetra, start and end points come from the relative values when
 * CoordinateDefinition is 0 and otherwise from the absolute values in meters. Load angles and
 * coordinate settings are left to converters in AfterMap, which run after the member mappings.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.Converters;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    /// <summary>
    /// Automapper profile Tortetra <see cref="SenStructuralCurveActionOnBeam"/> to and from <see cref="StructuralCurveAction{CurveStructuralReferenceOnBeam}"/>.
    /// </summary>
    public class SenStructuralCurveActionOnBeamProfile : Profile
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SenStructuralCurveActionOnBeamProfile()
        {
           // Forward direction maps the neutral model load onto the Tortetra beam load; ReverseMap
           // below defines the opposite direction on the same pair of types.
           CreateMap<StructuralCurveAction<CurveStructuralReferenceOnBeam>, SenStructuralCurveActionOnBeam>()
                .ForMember(x => x.LoadCase, opt =>
                {
                    // The load case's Name is read through a cast to StructuralAnalysisObjectBase
                    // and used as the key for the already mapped Tortetra load case.
                    opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(((StructuralAnalysisObjectBase)source.LoadCase).Name));

                })
                .ForMember(x => x.ReferenceMember, opt =>
                {
                    // The null-conditional on ReferenceMember passes a null name instead of
                    // throwing, and the destination member is typed as nullable.
                    opt.MapFrom<SenStructuralCurveMember?>((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveMember>(((StructuralAnalysisObjectBase)source.StructuralReference.ReferenceMember)?.Name));
                })
                .ForMember(x => x.StartPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == 0 ? x.StartPointRelative : x.StartPointAbsolute!.Value.Meters!))
                .ForMember(x => x.EndPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == 0 ? x.EndPointRelative : x.EndPointAbsolute!.Value.Meters!))
                .ForMember(destination => destination.LoadAngle, options => options.Ignore())
                .ForMember(destination => destination.LoadAngleExport1st, options => options.Ignore())
                .ForMember(destination => destination.LoadAngleExport2nd, options => options.Ignore())
                .ForMember(destination => destination.LoadAngleImport,    options => options.Ignore())
                .AfterMap((source, destination, context) =>
                {
                    // The four load angle members are ignored above so that this converter alone
                    // sets them, using the complete source load.
                    new SenStructuralLoadAngledConverter().Convert(source,
                        destination);
                })
                .AddDestinationItemToDictionary()
                .ReverseMap()
                .ForMember(x => x.LoadCase, opt =>
                {
                    // Going back, the neutral load case is found by the Tortetra load case's name,
                    // so it must already be registered in the context.
                    opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name));
                })
               .ForMember(x => x.StructuralReference, opt =>
               {
                   // The member name may be null here; whatever the lookup returns is wrapped in a
                   // new beam curve reference.
                   opt.MapFrom((source, dest, member, ctx) => new CurveStructuralReferenceOnBeam(ctx.GetReferenceObject<StructuralCurveMember>(source.ReferenceMember?.Name)));
               })
               .ForMember(x => x.ForceAction, opt => opt.MapFrom<CurveForceAction>(source => CurveForceAction.PointForce))
               .AfterMap((source, destination, context) =>
               {
                   // Values tied to the coordinate definition are set here after member mapping,
                   // before the angle converter runs.
                   new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
                   // The same angle converter type is used in this direction, with the Tortetra
                   // load as its source.
                   new SenStructuralLoadAngledConverter().Convert(
                       source,
                       destination);
               })
               .AddDestinationItemToDictionary();
        }
    }
}
