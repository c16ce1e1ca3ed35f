/*
 * Converts structural cross-section library items between the analysis data model types and the
 * Sen storage type in both directions, using AutoMapper. All concrete cross-section kinds map to
 * one flat SenStructuralCrossSection, and each kind ignores the Sen members it has no use for.
 * Going to Sen, the base map's Include calls let AutoMapper choose the kind-specific map from the
 * runtime source type. Coming back, the source is always the same Sen type, so
 * ConstructCrossSection reads CrossSectionType and maps into the matching concrete class. The
 * reverse maps it relies on come from ReverseMap calls on the kind-specific maps.
 */
using System;
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters;
using ModelExchanger.Tortetra.Conversion.Implementation.Extensions;
using ModelExchanger.Tortetra.Conversion.Implementation.Services;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.CrossSectionShape;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Libraries
{
    public sealed class SenStructuralStructuralCrossSectionProfile : Profile
    {
        /// <summary>
        /// Read when a Material member is resolved, not when the profile is built, because the
        /// MapFrom lambdas capture this instance.
        /// </summary>
        private readonly IMaterialNameService materialNameService;

        /// <summary>
        /// Used only by the reverse Manufactured and Combination maps to turn the stored
        /// DescriptionId string back into the enum, with DescriptionId.N1 as the second argument.
        /// </summary>
        private readonly SenDescriptionIdToCoreDescriptionIdConverter idConverter =
            new SenDescriptionIdToCoreDescriptionIdConverter();

        public SenStructuralStructuralCrossSectionProfile(IMaterialNameService materialNameService)
        {
            this.materialNameService = Guard.IsNotNull(materialNameService, nameof(materialNameService));

            // MemberList.None turns off configuration validation of unmapped members for this base
            // map, and each Include lets the derived maps inherit its Material resolver and ignore
            // rules.
            CreateMap<StructuralCrossSection, SenStructuralCrossSection>()
                .ValidateMemberList(MemberList.None)
                .Include<StructuralParametricCrossSection, SenStructuralCrossSection>()
                .Include<StructuralCompoundCrossSection, SenStructuralCrossSection>()
                .Include<StructuralManufacturedCrossSection, SenStructuralCrossSection>()
                .Include<StructuralCombinationCrossSection, SenStructuralCrossSection>()
                .Include<StructuralGeneralCrossSection, SenStructuralCrossSection>()
                .ForMember(dest => dest.Material, opt => opt.MapFrom((source, destination, member, context) => context.GetMaterialReferenceObject(source.Material, this.materialNameService)))
                .ForMember(dest => dest.GeneralCssDefinitionName, opt => opt.Ignore())
                .AddDestinationItemToDictionary();

            // Include cannot dispatch on a single source type here, so ConstructUsing decides
            // which concrete cross-section class to create.
            CreateMap<SenStructuralCrossSection, StructuralCrossSection>()
                .ValidateMemberList(MemberList.None)
                .Include<SenStructuralCrossSection, StructuralParametricCrossSection>()
                .Include<SenStructuralCrossSection, StructuralCompoundCrossSection>()
                .Include<SenStructuralCrossSection, StructuralManufacturedCrossSection>()
                .Include<SenStructuralCrossSection, StructuralCombinationCrossSection>()
                .Include<SenStructuralCrossSection, StructuralGeneralCrossSection>()
                .ForMember(dest => dest.Material, opt => opt.MapFrom((source, destination, member, context) => context.GetMaterialReferenceObject(source.Material, this.materialNameService)))
                .ConstructUsing(ConstructCrossSection)
                .AddDestinationItemToDictionary();

            // The Sen member named Profile is ignored only for parametric sections. The AfterMap
            // converter runs after member mapping and only in this direction, because ReverseMap
            // does not copy it.
            CreateMap<StructuralParametricCrossSection, SenStructuralCrossSection>()
                .ForMember(dest => dest.FormCode, opt => opt.Ignore())
                .ForMember(dest => dest.DescriptionId, opt => opt.Ignore())
                .ForMember(dest => dest.Profile, opt => opt.Ignore())
                .ForMember(dest => dest.Definition, opt => opt.Ignore())
                .ForMember(dest => dest.GeneralCssDefinitionName, opt => opt.Ignore())
                .AfterMap<ParametricToGeneralCrossSectionConverter>()
                .ReverseMap();

            // Compound sections keep Shape, Parameters and Profile but drop FormCode,
            // DescriptionId and Definition.
            CreateMap<StructuralCompoundCrossSection, SenStructuralCrossSection>()
                .ForMember(dest => dest.FormCode, opt => opt.Ignore())
                .ForMember(dest => dest.DescriptionId, opt => opt.Ignore())
                .ForMember(dest => dest.Definition, opt => opt.Ignore())
                .ForMember(dest => dest.GeneralCssDefinitionName, opt => opt.Ignore())
                .ReverseMap();

            // DescriptionId is stored as the enum member's name via ToString, so the reverse map
            // has to parse that string back through idConverter.
            CreateMap<StructuralManufacturedCrossSection, SenStructuralCrossSection>()
                .ForMember(dest => dest.Shape, opt => opt.Ignore())
                .ForMember(dest => dest.Parameters, opt => opt.Ignore())
                .ForMember(dest => dest.DescriptionId, opt => opt.MapFrom(x => x.DescriptionId.ToString()))
                .ForMember(dest => dest.Definition, opt => opt.Ignore())
                .ForMember(dest => dest.GeneralCssDefinitionName, opt => opt.Ignore())
                .ReverseMap()
                .ForMember(dest => dest.DescriptionId,
                    opt => opt.MapFrom(source => this.idConverter.Convert(source.DescriptionId, DescriptionId.N1)));

            // This matches the manufactured map except that Parameters is kept.
            CreateMap<StructuralCombinationCrossSection, SenStructuralCrossSection>()
                .ForMember(dest => dest.Shape, opt => opt.Ignore())
                .ForMember(dest => dest.DescriptionId, opt => opt.MapFrom(x => x.DescriptionId.ToString()))
                .ForMember(dest => dest.Definition, opt => opt.Ignore())
                .ForMember(dest => dest.GeneralCssDefinitionName, opt => opt.Ignore())
                .ReverseMap()
                .ForMember(dest => dest.DescriptionId,
                    opt => opt.MapFrom(source => this.idConverter.Convert(source.DescriptionId, DescriptionId.N1)));

            // General sections keep Definition but drop shape, parameters, form code and
            // DescriptionId.
            CreateMap<StructuralGeneralCrossSection, SenStructuralCrossSection>()
                .ForMember(dest => dest.FormCode, opt => opt.Ignore())
                .ForMember(dest => dest.DescriptionId, opt => opt.Ignore())
                .ForMember(dest => dest.Shape, opt => opt.Ignore())
                .ForMember(dest => dest.Parameters, opt => opt.Ignore())
                .ForMember(dest => dest.GeneralCssDefinitionName, opt => opt.Ignore())
                .ReverseMap();

            // The reverse direction unwraps the area quantity to a plain double in square meters.
            // For example, an A of 0.0125 m² is stored as 0.0125, and a missing A stays null.
            CreateMap<SenCrossSectionalProperties, CrossSectionalProperties>()
                .ForMember(x => x.A, y => y.MapFrom(o => o.A))
                .ReverseMap()
                .ForMember(dest => dest.A, opt => opt.MapFrom(src => src.A.HasValue
                                                                         ? (double?)src.A.Value
                                                                             .SquareMeters
                                                                         : null));
        }

        /// <summary>
        /// Called by ConstructUsing for each Sen cross section. It runs a nested Map call into the
        /// concrete type that matches CrossSectionType, using the same resolution context.
        /// </summary>
        private StructuralCrossSection ConstructCrossSection(SenStructuralCrossSection crossSection,
            ResolutionContext context)
        {
            // This stays null when no case matches, so the check below catches unhandled enum
            // values.
            StructuralCrossSection result = null;

            switch (crossSection.CrossSectionType)
            {
                case CrossSectionType.Parametric:
                    // Each nested call uses the reverse map produced by ReverseMap on the matching
                    // kind-specific map above.
                    result = context.Mapper.Map<StructuralParametricCrossSection>(crossSection);
                    break;
                case CrossSectionType.Manufactured:
                    // The DescriptionId string is converted back through idConverter in this
                    // reverse map.
                    result = context.Mapper.Map<StructuralManufacturedCrossSection>(crossSection);
                    break;
                case CrossSectionType.Combination:
                    result = context.Mapper.Map<StructuralCombinationCrossSection>(crossSection);
                    break;
                case CrossSectionType.General:
                    result = context.Mapper.Map<StructuralGeneralCrossSection>(crossSection);
                    break;
                case CrossSectionType.Compound:
                    result = context.Mapper.Map<StructuralCompoundCrossSection>(crossSection);
                    break;
            }

            // This is reached for any CrossSectionType outside the five cases, or if a nested map
            // returns null. The exception names the offending value.
            if (result is null)
            {
                throw new NotSupportedException($"Cross section type '{crossSection.CrossSectionType}' is not supported");
            }

            return result;
        }
    }
}
