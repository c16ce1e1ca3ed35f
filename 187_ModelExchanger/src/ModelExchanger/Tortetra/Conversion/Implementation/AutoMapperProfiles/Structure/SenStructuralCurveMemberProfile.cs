/*
 * Maps structural curve members both ways between StructuralCurveMember and
 * SenStructuralCurveMember with AutoMapper. Going forward, cross sections and varying definitions
 * are looked up by name in the mapping context. The begin and end analysis eccentricities are
 * collapsed into one value per axis. An after-map step fills the LCS fields and picks the
 * eccentricity type. The reverse map spreads the single Ey and Ez values back to both ends and
 * rebuilds the LCS adjustment. It also copies begin structural eccentricities to the end when the
 * type is ConstantBegin.
 */
using AutoMapper;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Extensions;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using System;
using System.Linq;
using System.Text;
using CSInfrastructure.Extensions;
using UnitsNet;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
    public class SenStructuralCurveMemberProfile : Profile
    {
        public SenStructuralCurveMemberProfile()
        {
            // EccentricityEy and EccentricityEz take the larger of the begin and end values in
            // meters, not the larger magnitude. For example, begin 0.02 and end 0.05 give 0.05,
            // while begin -0.1 and end 0.0 give 0.0. The LCS members are ignored here because the
            // after-map converter handles them.
            CreateMap<StructuralCurveMember, SenStructuralCurveMember>()
                .ForMember(x => x.ArbitraryDefinition,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // The null-conditional passes a null name when the source has no arbitrary
                        // definition, instead of throwing at this point.
                        return ctx.SafeGetReferenceObject<SenStructuralCurveMemberVarying>(source.ArbitraryDefinition?.Name);
                    }))
                .ForMember(x => x.CrossSection,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // CrossSection is dereferenced without a null check, so a source member
                        // without a cross section throws here.
                        return ctx.GetReferenceObject<SenStructuralCrossSection>(source.CrossSection.Name);
                    }))
                .ForMember(x => x.LCSType, y => y.Ignore())
                .ForMember(x => x.LCSRotation, y => y.Ignore())
                .ForMember(x => x.LCSVectX, y => y.Ignore())
                .ForMember(x => x.LCSVectY, y => y.Ignore())
                .ForMember(x => x.LCSVectZ, y => y.Ignore())
                .ForMember(instance => instance.EccentricityEy,
                    opt => opt.MapFrom(src => new[]
                    {
                        src.AnalysisEccentricityYBegin.Meters,
                        src.AnalysisEccentricityYEnd.Meters
                    }.Max()))
                .ForMember(instance => instance.EccentricityEz,
                    opt => opt.MapFrom(src => new[]
                    {
                        src.AnalysisEccentricityZBegin.Meters,
                        src.AnalysisEccentricityZEnd.Meters
                    }.Max()))
                .ForMember(instance => instance.CadModelEccType, y => y.Ignore())
                .ForMember(instance => instance.CadModelEccBegY,
                    opt => opt.MapFrom(src => src.StructuralEccentricityYBegin))
                .ForMember(instance => instance.CadModelEccBegZ,
                    opt => opt.MapFrom(src => src.StructuralEccentricityZBegin))
                .ForMember(instance => instance.CadModelEccEndY,
                    opt => opt.MapFrom(src => src.StructuralEccentricityYEnd))
                .ForMember(instance => instance.CadModelEccEndZ,
                    opt => opt.MapFrom(src => src.StructuralEccentricityZEnd))
                .AfterMap((source, destination, context) =>
                {
                    // An after-map on a null source returns before anything reads source members.
                    if (source == null)
                    {
                        return;
                    }

                    // Comparing with true makes a missing LCSAdjustment or LCS count as not
                    // general, without throwing.
                    var converter = new LCSAdjustmentToStructuralMemberConverter<CurveLCSType>(source?.LCSAdjustment?.LCS
                        .IsGeneral() == true);
                    // The possibly null adjustment and the destination are both handed to the
                    // converter, which sets the destination's LCS values that the member maps
                    // skipped.
                    converter.Convert(source?.LCSAdjustment, destination);

                    if (destination.ArbitraryDefinition != null)
                    {
                        // This runs after the member maps, so ArbitraryDefinition is already
                        // resolved and can be linked back to its owning beam by the source Id.
                        destination.ArbitraryDefinition.ParentBeamId = source.Id;
                    }

                    // The type starts as Variable and becomes ConstantBegin only when both axes
                    // match end to end. For example, Y 0.1/0.1 with Z 0.0/0.2 stays Variable.
                    destination.CadModelEccType = CadBeamEccTypeTag.Variable;
                    if (source.StructuralEccentricityYBegin == source.StructuralEccentricityYEnd &&
                        source.StructuralEccentricityZBegin == source.StructuralEccentricityZEnd)
                    {
                        destination.CadModelEccType = CadBeamEccTypeTag.ConstantBegin;
                    }
                }).AddDestinationItemToDictionary().ReverseMap()
                .ForMember(x => x.ArbitraryDefinition,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // The reverse lookup uses the same null-tolerant name handling as the
                        // forward map.
                        return ctx.SafeGetReferenceObject<StructuralCurveMemberVarying>(source.ArbitraryDefinition?.Name);
                    }))
                .ForMember(x => x.CrossSection,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        return ctx.GetDerivedReferenceObject<StructuralCrossSection>(source.CrossSection.Name);
                    }))
                .ForMember(x => x.LCSAdjustment,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // LCSType is checked for being general in the same null-tolerant way as
                        // the forward direction.
                        var converter = new StructuralMemberToLCSAdjustmentConverter<CurveLCSType>(source?.LCSType
                            .IsGeneral() == true);
                        // The current destination member value is passed to the converter along
                        // with the source.
                        var result = converter.Convert(source, member);
                        return result;
                    }))
                .ForMember(instance => instance.AnalysisEccentricityYBegin,
                    opt => opt.MapFrom(src => src.EccentricityEy))
                .ForMember(instance => instance.AnalysisEccentricityYEnd,
                    opt => opt.MapFrom(src => src.EccentricityEy))
                .ForMember(instance => instance.AnalysisEccentricityZBegin,
                    opt => opt.MapFrom(src => src.EccentricityEz))
                .ForMember(instance => instance.AnalysisEccentricityZEnd,
                    opt => opt.MapFrom(src => src.EccentricityEz))
                .ForMember(instance => instance.StructuralEccentricityYBegin,
                    opt => opt.MapFrom(src => src.CadModelEccBegY))
                .ForMember(instance => instance.StructuralEccentricityZBegin,
                    opt => opt.MapFrom(src => src.CadModelEccBegZ))
                .ForMember(instance => instance.StructuralEccentricityYEnd,
                    opt => opt.MapFrom(src => src.CadModelEccEndY))
                .ForMember(instance => instance.StructuralEccentricityZEnd,
                    opt => opt.MapFrom(src => src.CadModelEccEndZ))
                .AfterMap((source, destination, context) =>
                {
                    // Because the analysis begin and end values are both set from one Ey or Ez, a
                    // forward and back round trip turns begin 0.02 and end 0.05 into 0.05 at both
                    // ends.
                    if (source == null)
                    {
                        return;
                    }

                    // For ConstantBegin, the end eccentricities mapped above from CadModelEccEnd
                    // are replaced with the begin values.
                    if (source.CadModelEccType == CadBeamEccTypeTag.ConstantBegin)
                    {
                        // The begin value is read as a plain number of meters and wrapped back
                        // into a Length.
                        destination.StructuralEccentricityYEnd = Length.From(source.CadModelEccBegY, LengthUnit.Meter);
                        destination.StructuralEccentricityZEnd = Length.From(source.CadModelEccBegZ, LengthUnit.Meter);
                    }
                }).AddDestinationItemToDictionary();
        }
    }
}
