/*
 * Converts thermal curve loads between the core analysis model and the Sen data-access model in
 * both directions with AutoMapper. The load case, member and member rib are looked up by name
 * among objects already registered in the mapping context, and each mapped result is registered
 * too. Temperatures become plain Celsius doubles going out and, coming back, are restored only for
 * the fields that the Variation setting uses. Start and end points are flattened to one value
 * going out, and a coordinate converter runs after the reverse mapping.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using Tortetra.Conversion.Implementation.Converters;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads;

public class SenStructuralCurveActionThermalProfile : Profile
{
    public SenStructuralCurveActionThermalProfile()
    {
        // The load case name is read without a null check, while member and rib go through
        // SafeGetReferenceObject with a null-conditional name because either may be absent.
        // ForceAction is left unset. Start and end points take the relative value when
        // CoordinateDefinition is Relative, and otherwise the absolute length in meters, so an
        // absolute start of 2500 mm becomes 2.5.
        CreateMap<StructuralCurveActionThermal, SenStructuralCurveActionThermal>()
            .ForMember(dest => dest.LoadCase, opt =>
                opt.MapFrom((source, dest, member, ctx) =>
                    ctx.GetReferenceObject<SenStructuralLoadCase>(
                        source.LoadCase.Name)))
            .ForMember(dest => dest.Member, opt =>
                opt.MapFrom((source, dest, member, ctx) =>
                    ctx.SafeGetReferenceObject<SenStructuralCurveMember>(
                        source.Member?.Name)))
            .ForMember(dest => dest.MemberRib, opt =>
                opt.MapFrom((source, dest, member, ctx) =>
                    ctx.SafeGetReferenceObject<SenStructuralCurveMemberRib>(
                        source.MemberRib?.Name)))
            .ForMember(dest => dest.ForceAction, options => options.Ignore())
            .ForMember(dest => dest.DeltaT, opt =>
                opt.MapFrom(src => ToSenTemperature(src.DeltaT)))
            .ForMember(dest => dest.TempL, opt =>
                opt.MapFrom(src => ToSenTemperature(src.TempL)))
            .ForMember(dest => dest.TempR, opt =>
                opt.MapFrom(src => ToSenTemperature(src.TempR)))
            .ForMember(dest => dest.TempT, opt =>
                opt.MapFrom(src => ToSenTemperature(src.TempT)))
            .ForMember(dest => dest.TempB, opt =>
                opt.MapFrom(src => ToSenTemperature(src.TempB)))
            .ForMember(dest => dest.StartPoint, opt =>
                opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative
                    ? src.StartPointRelative
                    : src.StartPointAbsolute!.Value.Meters))
            .ForMember(dest => dest.EndPoint, opt =>
                opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative
                    ? src.EndPointRelative
                    : src.EndPointAbsolute!.Value.Meters))
            .AddDestinationItemToDictionary()
            .ReverseMap()
            .ForMember(dest => dest.LoadCase, opt =>
                opt.MapFrom((src, dest, member, ctx) =>
                    ctx.GetReferenceObject<StructuralLoadCase>(
                        src.LoadCase.Name)))
            .ForMember(dest => dest.Member, opt =>
                opt.MapFrom((source, dest, member, ctx) =>
                    ctx.SafeGetReferenceObject<StructuralCurveMember>(
                        source.Member?.Name)))
            .ForMember(dest => dest.MemberRib, opt =>
                opt.MapFrom((source, dest, member, ctx) =>
                    ctx.SafeGetReferenceObject<StructuralCurveMemberRib>(
                        source.MemberRib?.Name)))
            .ForMember(dest => dest.DeltaT, opt =>
                opt.MapFrom(src => ToCoreTemperatureConstant(src.DeltaT, src.Variation)))
            .ForMember(dest => dest.TempL, opt =>
                opt.MapFrom(src => ToCoreTemperatureLinear(src.TempL, src.Variation)))
            .ForMember(dest => dest.TempR, opt =>
                opt.MapFrom(src => ToCoreTemperatureLinear(src.TempR, src.Variation)))
            .ForMember(dest => dest.TempT, opt =>
                opt.MapFrom(src => ToCoreTemperatureLinear(src.TempT, src.Variation)))
            .ForMember(dest => dest.TempB, opt =>
                opt.MapFrom(src => ToCoreTemperatureLinear(src.TempB, src.Variation)))
            .AfterMap((source, destination, context) =>
            {
                // The reverse direction has no member rules for the points, so this converter
                // receives the Sen source and the core destination after all other members are
                // mapped.
                new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
            })
            .AddDestinationItemToDictionary();
    }

    /// <summary>
    /// A missing core temperature is written as 0, so Sen cannot tell an unset value from 0 °C. A
    /// present value is read in degrees Celsius whatever unit it was built in.
    /// </summary>
    public static double ToSenTemperature(Temperature? core)
    {
        if (!core.HasValue)
            return 0d;

        return core.Value.DegreesCelsius;
    }

    /// <summary>
    /// Only DeltaT comes through here. With Variation Constant, 5 becomes 5 °C; with Linear it
    /// becomes null and the value is dropped.
    /// </summary>
    public static Temperature? ToCoreTemperatureConstant(double value, TemperatureVariation variation)
    {
        if (variation != TemperatureVariation.Constant)
            return null;

        return new Temperature(value, TemperatureUnit.DegreeCelsius);
    }

    /// <summary>
    /// Used for the four edge temperatures and mirrors the constant case: under Linear, a TempL of
    /// 20 becomes 20 °C, and under Constant it becomes null, so only one group of fields survives
    /// the reverse map.
    /// </summary>
    public static Temperature? ToCoreTemperatureLinear(double value, TemperatureVariation variation)
    {
        if (variation != TemperatureVariation.Linear)
            return null;

        return new Temperature(value, TemperatureUnit.DegreeCelsius);
    }
}
