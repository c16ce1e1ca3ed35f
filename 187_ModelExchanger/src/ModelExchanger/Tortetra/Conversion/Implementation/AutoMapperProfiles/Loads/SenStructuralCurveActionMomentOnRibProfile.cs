/*
 * Builds the AutoMapper mapping, in both directions, between a moment load along a curve on a rib
 * member and its Sen counterpart. Forward, the load case and rib are found by name through the
 * mapping context, and start and end points come from either the relative or the absolute values.
 * Reverse, the core load case and rib are found by name, the rib is wrapped in a new reference,
 * and a converter finishes the mapping afterwards.
 */
using System;
using System.Text;
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using Tortetra.Conversion.Implementation.Converters;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralCurveActionMomentOnRibProfile : Profile
    {
        public SenStructuralCurveActionMomentOnRibProfile()
        {
            // When CoordinateDefinition is Relative, StartPointRelative and EndPointRelative are
            // used as they are. Otherwise the absolute points are used in meters. A missing rib
            // passes a null name to GetReferenceObject. The eccentricities are ignored, and the
            // reverse map always sets ForceAction to GlobalLocation. AfterMap runs once the
            // members are mapped, so the converter sees the filled destination.
            CreateMap<StructuralCurveMoment<CurveStructuralReferenceOnRib>, SenStructuralCurveActionMomentOnRib>()
                .AddDestinationItemToDictionary()
                .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(x => x.ReferenceMember, opt => opt.MapFrom((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<SenStructuralCurveMemberRib>(source.StructuralReference.ReferenceMember?.Name)))
                .ForMember(x => x.StartPoint, opt=>opt.MapFrom(x=> x.CoordinateDefinition == CoordinateDefinition.Relative? x.StartPointRelative: x.StartPointAbsolute.Value.Meters))
                .ForMember(x => x.EndPoint, opt=>opt.MapFrom(x=> x.CoordinateDefinition == CoordinateDefinition.Relative? x.EndPointRelative: x.EndPointAbsolute.Value.Meters))
                .ForMember(instance => instance.EccentricityEy, opt=>opt.Ignore())
                .ForMember(instance => instance.EccentricityEz, opt=>opt.Ignore())
                .ReverseMap()
                .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
                .ForMember(x => x.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) =>
                    new CurveStructuralReferenceOnRib
                        (ctx.GetReferenceObject<AnalysisDataModel.StructuralElements.StructuralCurveMemberRib>(source.ReferenceMember?.Name))))
                .ForMember(x => x.ForceAction, opt => opt.MapFrom(source => CurveForceAction.GlobalLocation))
                .AfterMap(
                    (source, destination, context) => new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination))
                .AddDestinationItemToDictionary();
        }
    }
}
