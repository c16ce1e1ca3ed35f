/*
 * Maps structural curve connections in both directions between StructuralCurveConnection and
 * SenStructuralCurveConnection. Going to the Sen type, the member and rib references are looked up
 * by name in the mapping context, and each end point is taken from the relative field or from the
 * absolute length in meters, depending on the coordinate definition. Going back, the references
 * are resolved by name to the core member types. An after-map step then converts the coordinate
 * definition and checks the translation and rotation values on the result.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Connections;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.Converters;
using UnitsNet;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Connections
{
    public class SenStructuralCurveConnectionProfile : Profile
    {
        public SenStructuralCurveConnectionProfile()
        {
            CreateMap<StructuralCurveConnection, SenStructuralCurveConnection>()
                .ForMember(x => x.Member, opt =>
                {
                    // The ?. operator passes a null name instead of throwing when the source has
                    // no member. The lookup returns an object of the destination model's own type,
                    // so no nested object is mapped.
                    opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveMember>(source.Member?.Name));
                })
                .ForMember(x => x.MemberRib, opt =>
                {
                    opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralCurveMemberRib>(source.MemberRib?.Name));
                })
                .ForMember(x => x.StartPoint, opt=> 
                                        {
                                            // Any definition other than Relative uses the absolute
                                            // branch. That branch reads StartPointAbsolute.Value,
                                            // so the absolute start point must be set. For
                                            // example, a 2.5 m absolute start maps to 2.5.
                                            opt.MapFrom(src=>src.CoordinateDefinition == CoordinateDefinition.Relative 
                                                                     ? src.StartPointRelative 
                                                                     : src.StartPointAbsolute.Value.Meters);
                                                                     
                                        })
                .ForMember(x => x.EndPoint, opt=> 
                                        {
                                            // Uses the same rule as the start point, so
                                            // EndPointAbsolute must be set whenever the definition
                                            // is not Relative.
                                            opt.MapFrom(src=>src.CoordinateDefinition == CoordinateDefinition.Relative 
                                                                     ? src.EndPointRelative 
                                                                     : src.EndPointAbsolute.Value.Meters);
                                                                     
                                        })
                .ReverseMap()
                .ForMember(x => x.Member, opt =>
                {
                    // The reverse map resolves the reference by name again rather than converting
                    // it, targeting the core StructuralCurveMember type.
                    opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralCurveMember>(source.Member?.Name));
                })
                .ForMember(x => x.MemberRib, opt =>
                {
                    opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralCurveMemberRib>(source.MemberRib?.Name));
                })
                .AfterMap((source, destination, context) =>
                {
                    // The converter is created per mapping call. It copies or derives the
                    // coordinate definition data from the Sen source onto the core destination.
                    var cdConverter = new SenIHasCoordinateDefinitionToCoreConverter();
                    cdConverter.Convert(source, destination);

                    // These run on the already mapped destination. They are given factories that
                    // produce zero values: a zero pressure in N/m² for translation, and a zero
                    // rotational stiffness per length for rotation.
                    SenTranslationConverter.CheckValuesToCore(destination, () => new Pressure(0, PressureUnit.NewtonPerSquareMeter));
                    SenRotationalConverter.CheckValuesToCore(destination, () => new RotationalStiffnessPerLength(0, RotationalStiffnessPerLengthUnit.NewtonMeterPerRadianPerMeter));
                });
        }
    }
}
