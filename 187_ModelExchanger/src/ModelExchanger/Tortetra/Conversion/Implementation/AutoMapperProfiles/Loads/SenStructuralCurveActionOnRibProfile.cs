/*
 * Sets up a two-way AutoMapper mapping between the analysis-model curve action placed on a rib and
 * its Sen data-access model. The forward direction looks up the load case and rib member by name
 * through the resolution context. It turns start and end positions into plain doubles and leaves
 * the four angle fields to a converter run after mapping. The reverse direction looks up the core
 * objects by name, wraps the rib in a new reference and sets the force action to local. It then
 * applies the coordinate-definition and angle converters. Both directions end with
 * AddDestinationItemToDictionary.
 */
using AutoMapper;
using ModelExchanger.AnalysisDataModel.AbstractBases.ActionAbstracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces.Action;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.Converters;
using System;
using UnitsNet.Units;
using static CSInfrastructure.Extensions.AutoMapperExtensions;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralCurveActionOnRibProfile : Profile
    {
        /// <summary>
        /// All maps are declared in the constructor, where AutoMapper reads a profile's
        /// configuration.
        /// </summary>
        public SenStructuralCurveActionOnRibProfile()
        {
            // The load case name is read without a null check, so a source without a load case
            // fails here. The rib member uses a null-conditional, so a missing member passes a
            // null name to the lookup. For Relative coordinates the relative value is copied
            // unchanged, for example 0.25 stays 0.25. Otherwise the absolute length is converted
            // to meters, so 1500 mm becomes 1.5. In that case the absolute value must be present,
            // because .Value is read directly.
            CreateMap<StructuralCurveAction<CurveStructuralReferenceOnRib>, SenStructuralCurveActionOnRib>()
                .ForMember((SenStructuralCurveActionOnRib x) => x.LoadCase, opt => opt.MapFrom((StructuralCurveAction<CurveStructuralReferenceOnRib> source, SenStructuralCurveActionOnRib dest, SenStructuralLoadCase member, ResolutionContext ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .ForMember((SenStructuralCurveActionOnRib x) => x.ReferenceMember, opt => opt.MapFrom((StructuralCurveAction<CurveStructuralReferenceOnRib> source, SenStructuralCurveActionOnRib dest, SenStructuralCurveMemberRib member, ResolutionContext ctx) => ctx.GetReferenceObject<SenStructuralCurveMemberRib>(source.StructuralReference.ReferenceMember?.Name)))
                .ForMember((destination) => destination.StartPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == CoordinateDefinition.Relative ? x.StartPointRelative : (double?)x.StartPointAbsolute.Value.Meters))
                .ForMember((destination) => destination.EndPoint, opt => opt.MapFrom(x => x.CoordinateDefinition == CoordinateDefinition.Relative ? x.EndPointRelative : (double?)x.EndPointAbsolute.Value.Meters))
                .ForMember((destination) => destination.LoadAngle, (opt) => opt.Ignore())
                .ForMember((destination) => destination.LoadAngleExport1st, (opt) => opt.Ignore())
                .ForMember((destination) => destination.LoadAngleExport2nd, (opt) => opt.Ignore())
                .ForMember((destination) => destination.LoadAngleImport, (opt) => opt.Ignore())
                .AfterMap((source, destination, context) =>
                {
                    // The four angle members are ignored above, so this converter is what fills
                    // them, after the other members have been mapped.
                    var angledConverter = new SenStructuralLoadAngledConverter();
                    angledConverter.Convert(source, destination);
                })
                .AddDestinationItemToDictionary(null)
                .ReverseMap()
                .ForMember((StructuralCurveAction<CurveStructuralReferenceOnRib> x) => x.LoadCase, opt => opt.MapFrom((SenStructuralCurveActionOnRib source, StructuralCurveAction<CurveStructuralReferenceOnRib> dest, StructuralLoadCase member, ResolutionContext ctx) => ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
                .ForMember((StructuralCurveAction<CurveStructuralReferenceOnRib> x) => x.StructuralReference, opt => opt.MapFrom((SenStructuralCurveActionOnRib source, StructuralCurveAction<CurveStructuralReferenceOnRib> dest, CurveStructuralReferenceOnRib member, ResolutionContext ctx) => new CurveStructuralReferenceOnRib(ctx.GetReferenceObject<StructuralCurveMemberRib>(source.ReferenceMember?.Name))))
                .ForMember((destination) => destination.ForceAction, opt => opt.MapFrom((source) => CurveForceAction.Local))
                .AfterMap((source, destination, context) =>
                {
                    // The reverse map sets no start or end point members itself; this converter
                    // carries the coordinate data across from the Sen model.
                    var loadCoordinateDefinition = new SenIHasCoordinateDefinitionToCoreConverter();
                    loadCoordinateDefinition.Convert(source, destination);
                    // This is the same angle converter as in the forward AfterMap, here given the
                    // Sen model as source and the core action as destination.
                    var angledConverter = new SenStructuralLoadAngledConverter();
                    angledConverter.Convert(source, destination);
                })
                .AddDestinationItemToDictionary(null);
        }
    }
}
