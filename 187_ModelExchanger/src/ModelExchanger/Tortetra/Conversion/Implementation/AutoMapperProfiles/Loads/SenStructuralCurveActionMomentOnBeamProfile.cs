/*
 * Defines a two-way AutoMapper mapping between a beam curve moment load in the analysis model and
 * its Tortetra data-access form. Forward, the load case and beam member are looked up by name in
 * the mapping context, and each point is chosen by coordinate definition. Reverse, the load case
 * and member are looked up again, the member is wrapped in a new structural reference, and the
 * force action is fixed to the global direction. A converter then copies the coordinate data. Both
 * directions end by adding the destination to a dictionary.
 */
using System;
using AutoMapper;

using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using ModelExchanger.AnalysisDataModel.Enums;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    /// <summary>
    /// Profíl pro převod SenStructuralCurveActionMomentOnBeam -> StructuralCurveActionMomentOnBeam  a naopak.
    /// </summary>
    public class SenStructuralCurveActionMomentOnBeamProfile : Profile
    {
        public SenStructuralCurveActionMomentOnBeamProfile()
            : base()
        {
            // A CoordinateDefinition of 0 takes the relative value, so StartPointRelative 0.25
            // gives StartPoint 0.25. Any other value takes the absolute distance in meters, so 3 m
            // gives 3.0. The eccentricities are left unset.
            CreateMap<StructuralCurveMoment<CurveStructuralReferenceOnBeam>, SenStructuralCurveActionMomentOnBeam>()
                .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(x => x.ReferenceMember, opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveMember>(source.StructuralReference.ReferenceMember?.Name)))
                .ForMember(x => x.StartPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == 0 ? (double?)x.StartPointRelative : (double?)x.StartPointAbsolute.Value.Meters))
                .ForMember(x => x.EndPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == 0 ? (double?)x.EndPointRelative : (double?)x.EndPointAbsolute.Value.Meters))
                .ForMember(instance => instance.EccentricityEy, opt => opt.Ignore())
                .ForMember(instance => instance.EccentricityEz, opt => opt.Ignore())
                .AddDestinationItemToDictionary()
                .ReverseMap()
                .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(x => x.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => new CurveStructuralReferenceOnBeam(ctx.GetReferenceObject<StructuralCurveMember>(source.ReferenceMember?.Name))))
                .ForMember(x => x.ForceAction, opt => opt.MapFrom(source => CurveForceAction.GlobalDirection))
                .AfterMap((source, destination, context) =>
                {
                    // AfterMap runs after all member mappings, so the converter gets the fully
                    // mapped destination together with its source.
                    new global::Tortetra.Conversion.Implementation.Converters.SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
                })
                .AddDestinationItemToDictionary();
        }
    }
}
