/*
 * Maps a structural surface member from the analysis model to and from the
 * SenStructuralSurfaceMember data model with AutoMapper. Going forward, the material is resolved
 * through the material name service, and the eccentricities are written as plain metre values. The
 * LCS fields are excluded from member mapping and filled afterwards in AfterMap from the source's
 * LCS adjustment. The reverse map wraps the metre values back into Length, resolves the material
 * the same way and rebuilds the LCS adjustment from the data model's fields.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters;
using ModelExchanger.Tortetra.Conversion.Implementation.Extensions;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    // Inside the namespace: at file level the global namespace AnalysisModel (006, 145) clashes.
    using AnalysisModel = ModelExchanger.AnalysisDataModel.StructuralElements.StructuralSurfaceMember;

    public class SenStructuralSurfaceMemberProfile : Profile
    {
        private readonly IMaterialNameService materialNameService;

        public SenStructuralSurfaceMemberProfile(IMaterialNameService materialNameService)
        {
            this.materialNameService = materialNameService.IsNotNull(nameof(materialNameService));

            // Each LCS-related destination member is ignored so that AutoMapper neither maps it by
            // name nor reports it as unmapped, because AfterMap assigns these values once member
            // mapping is done.
            CreateMap<AnalysisModel, SenStructuralSurfaceMember>()
                .ForMember(destination => destination.Material, cw => cw.MapFrom((source, destination, member, context) => { return context.GetMaterialReferenceObject(source.Material, materialNameService); }))
                .ForMember(destination => destination.LCSType, options => options.Ignore())
                .ForMember(destination => destination.LCSRotation, options => options.Ignore())
                .ForMember(destination => destination.LCSVectX, options => options.Ignore())
                .ForMember(destination => destination.LCSVectY, options => options.Ignore())
                .ForMember(destination => destination.LCSVectZ, options => options.Ignore())
                .ForMember(destination => destination.SlabLocalAxis, options => options.Ignore())
                .ForMember(destination => destination.LCSVectX2, options => options.Ignore())
                .ForMember(destination => destination.LCSVectY2, options => options.Ignore())
                .ForMember(destination => destination.LCSVectZ2, options => options.Ignore())
                .ForMember(destination => destination.ThicknessForColor, options => options.Ignore())
                .ForMember(destination => destination.LCSTypeDefault, options => options.Ignore())
                .ForMember(destination => destination.EccentricityEz, options => options.MapFrom(source => source.AnalysisEccentricityZ.Meters))
                .ForMember(destination => destination.CadModelEccZ, options => options.MapFrom(source => source.StructuralEccentricityZ.Meters))
                .AfterMap((source, destination, context) =>
                {
                    var converter = new LCSAdjustmentToStructuralMemberConverter<Member2DLCSType>(false);
                    converter.Convert(source.LCSAdjustment, destination);

                    // Must run after Convert, because it copies the LCSType that the converter
                    // just set, stored as its underlying integer.
                    destination.LCSTypeDefault = (int)destination.LCSType;

                    // Resetting to 0 first means every LCS type except principal ends with
                    // SlabLocalAxis 0. For example, a principal LCSType yields 1.0.
                    destination.SlabLocalAxis = 0;
                    if(destination.LCSType==Member2DLCSType.principal)
                    {
                        destination.SlabLocalAxis = 1.0;
                    }

                })
                .AddDestinationItemToDictionary(null)
                .ReverseMap()
                .ForMember(destination => destination.AnalysisEccentricityZ, options => options.MapFrom(source => Length.FromMeters(source.EccentricityEz)))
                .ForMember(destination => destination.StructuralEccentricityZ, options => options.MapFrom(source => Length.FromMeters(source.CadModelEccZ)))
                .ForMember(destination => destination.Material, cw => cw.MapFrom((source, destination, member, context) => { return context.GetMaterialReferenceObject(source.Material, materialNameService); }))
                .ForMember(destination => destination.LCSAdjustment, options => options.MapFrom((source, destination, member, context) =>
                {
                    // The converter reads the LCS fields from the whole
                    // SenStructuralSurfaceMember, and member is the destination's current
                    // LCSAdjustment value passed through to it.
                    var converter = new StructuralMemberToLCSAdjustmentConverter<Member2DLCSType>(false);
                    return converter.Convert(source, member);

                }))
                .AddDestinationItemToDictionary(null);

        }
    }

}
