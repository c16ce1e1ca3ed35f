/*
 * Converts thermal surface loads between the analysis model and the Sen model in both directions
 * with AutoMapper. The surface member, load case and region are not copied. They are looked up by
 * name through the resolution context, so those objects must be resolvable there when this map
 * runs. Temperatures become plain Celsius doubles on the Sen side. For linear variation, the two
 * temperature values travel in the DeltaZTop and DeltaZBottom fields.
 */
using AutoMapper;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.ReferenceFinders;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using CSInfrastructure.Extensions;
using UnitsNet;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    /// <summary>
    /// Both directions of one map live here, and the reverse path reads back what the forward path
    /// wrote into DeltaZTop and DeltaZBottom.
    /// </summary>
    public sealed class SenStructuralSurfaceActionThermalProfile : Profile
    {
        /// <summary>
        /// Only the reverse Member2D lookup uses this finder, passing a null second argument and
        /// SafeGetReferenceObject as the lookup function.
        /// </summary>
        private readonly SenStructuralReferenceFinder referenceFinder = new SenStructuralReferenceFinder();

        public SenStructuralSurfaceActionThermalProfile()
        {
            // In the forward direction a missing Member2D is looked up under the empty string, and
            // LoadCase is expected to be set because it is read without a null check. The region
            // uses the safe lookup, which takes a null name. For a linear load with Value1 20 °C
            // and Value2 5 °C, DeltaZTop becomes 20 and DeltaZBottom 5. For any other variation
            // both are 0, and a linear load without Value2 gets DeltaZBottom 0.
            CreateMap<StructuralSurfaceActionThermal, SenStructuralSurfaceActionThermal>()
                .ForMember(
                    sen => sen.Member2D,
                    opt => opt.MapFrom<SenStructuralSurfaceMember>(
                        (core, sen, member, ctx) =>
                        ctx.GetReferenceObject<SenStructuralSurfaceMember>(core.Member2D?.Name ?? "")
                    )
                ).ForMember(
                    sen => sen.LoadCase,
                    opt => opt.MapFrom<SenStructuralLoadCase>(
                        (core, sen, member, ctx) =>
                        ctx.GetReferenceObject<SenStructuralLoadCase>(core.LoadCase.Name)
                    )
                ).ForMember(
                    sen => sen.Member2DRegion,
                    opt => opt.MapFrom<SenStructuralSurfaceMemberRegion>(
                        (core, sen, member, ctx) =>
                        ctx.SafeGetReferenceObject<SenStructuralSurfaceMemberRegion>(core.Member2DRegion?.Name)
                    )
                ).ForMember(
                    sen => sen.Value1,
                    opt => opt.MapFrom<double>(core => core.Value1.DegreesCelsius)
                ).ForMember(
                    sen => sen.DeltaZTop,
                    opt => opt.MapFrom<double>(core => core.Variation == TemperatureVariation.Linear ? core.Value1.DegreesCelsius : 0)
                ).ForMember(
                    sen => sen.DeltaZBottom,
                    opt => opt.MapFrom<double>(core => core.Value2 != null && core.Variation == TemperatureVariation.Linear ? core.Value2.Value.DegreesCelsius : 0)
                )
                .AddDestinationItemToDictionary()
                .ReverseMap()
                .ForMember(
                    core => core.Member2D,
                    opt => opt.MapFrom<StructuralSurfaceMember>((sen, core, el, ctx) => this.referenceFinder.FindReference<StructuralSurfaceMember>(sen.Member2D?.Name, null, ctx.SafeGetReferenceObject<StructuralSurfaceMember>))
                ).ForMember(
                    core => core.LoadCase,
                    opt => opt.MapFrom<StructuralLoadCase>(
                        (sen, core, member, ctx) =>
                        ctx.GetReferenceObject<StructuralLoadCase>(sen.LoadCase.Name)
                    )
                ).ForMember(
                    core => core.Member2DRegion,
                    opt => opt.MapFrom<StructuralSurfaceMemberRegion>(
                        (sen, core, member, ctx) =>
                        ctx.SafeGetReferenceObject<StructuralSurfaceMemberRegion>(sen.Member2DRegion?.Name)
                    )
                ).ForMember(
                    core => core.Value1,
                    opt => opt.MapFrom(core => new Temperature(core.Value1, TemperatureUnit.DegreeCelsius))
                ).ForMember(
                    core => core.Value2,
                    opt => opt.Ignore()
                ).AfterMap((sen, core, context) =>
                {
                    // Only linear loads take Value1 and Value2 from the DeltaZ fields, replacing
                    // the Value1 set by the member map. Other variations keep Value1 from
                    // sen.Value1, and the map does not write Value2 because that member is
                    // ignored.
                    if (sen.Variation == TemperatureVariation.Linear)
                    {
                        // Continuing the example, DeltaZTop 20 and DeltaZBottom 5 give back Value1
                        // 20 °C and Value2 5 °C, so a linear load survives the round trip.
                        core.Value1 = new Temperature((double)sen.DeltaZTop, TemperatureUnit.DegreeCelsius);
                        core.Value2 = new Temperature((double)sen.DeltaZBottom, TemperatureUnit.DegreeCelsius);
                    }
                })
                .AddDestinationItemToDictionary();
        }
    }
}
