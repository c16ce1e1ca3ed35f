/*
 * Converts rib curve members in both directions between the analysis model's
 * StructuralCurveMemberRib and the Tortetra SenStructuralCurveMemberRib. Cross-section and
 * surface-member references are not copied. Each one is looked up by name in the mapping context,
 * so those objects must be resolvable there before ribs are mapped. Width properties are kept out
 * of automatic mapping and are filled afterwards by a width converter. The result then has its
 * left/right and bottom/top sides swapped.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Structure;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
    public class SenStructuralCurveMemberRibProfile : Profile
    {
        /// <summary>
        /// Used only by the reverse map's AfterMap, and this one instance serves every reverse
        /// mapping the profile performs.
        /// </summary>
        private readonly RibWidthsToCoreConvertor widthToCore = new RibWidthsToCoreConvertor();
        /// <summary>
        /// Used only by the forward map's AfterMap, and it is shared across forward mappings in the
        /// same way.
        /// </summary>
        private readonly RibWidthsToSenConvertor widthToSen = new RibWidthsToSenConvertor();

        public SenStructuralCurveMemberRibProfile()
        {
            // In this direction every width and width-length property is ignored, and Type is
            // always set to Member1DType.Beam whatever the source holds.
            CreateMap<StructuralCurveMemberRib, SenStructuralCurveMemberRib>()
                .ForMember(dest => dest.CrossSection, opt =>
                {
                    opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // The lookup goes by the source cross-section's name, so sources whose
                        // cross-sections share a name resolve to the same target object.
                        return ctx.GetReferenceObject<SenStructuralCrossSection>(source.CrossSection.Name);
                    });
                }).ForMember(dest => dest.Member2D, opt =>
                {
                    opt.MapFrom((source, dest, member, ctx) =>
                    {
                        return ctx.GetReferenceObject<SenStructuralSurfaceMember>(source.Member2D.Name);
                    });
                }).ForMember(dest => dest.WidthForCheck, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForCheck, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForCheck, y => y.Ignore())
                .ForMember(dest => dest.WidthForForces, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForForces, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForForces, y => y.Ignore())
                .ForMember(dest => dest.WidthForCheckLength, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForCheckLength, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForCheckLength, y => y.Ignore())
                .ForMember(dest => dest.WidthForForcesLength, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForForcesLength, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForForcesLength, y => y.Ignore())
                .ForMember(x => x.Type, opt => opt.MapFrom(x => Member1DType.Beam)).AfterMap((source, destination, context) =>
                {
                    // The swap runs after conversion, so it acts on the values the converter has
                    // just written to the destination.
                    widthToSen.Convert(source, destination);
                    widthToSen.SwitchLeftRigthAndBottomTop(destination);
                })
                .AddDestinationItemToDictionary()
                .ReverseMap().ForMember(dest => dest.CrossSection, opt =>
                {
                    opt.MapFrom((source, dest, member, ctx) =>
                    {
                        // This is the only one of the four reference lookups that uses
                        // GetDerivedReferenceObject rather than GetReferenceObject.
                        return ctx.GetDerivedReferenceObject<StructuralCrossSection>(source.CrossSection.Name);
                    });
                }).ForMember(dest => dest.Member2D, opt =>
                {
                    opt.MapFrom((source, dest, member, ctx) =>
                    {
                        return ctx.GetReferenceObject<StructuralSurfaceMember>(source.Member2D.Name);
                    });
                }).ForMember(dest => dest.WidthLeftForCheck, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForCheck, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForForces, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForForces, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForCheckLength, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForCheckLength, y => y.Ignore())
                .ForMember(dest => dest.WidthLeftForForcesLength, y => y.Ignore())
                .ForMember(dest => dest.WidthRightForForcesLength, y => y.Ignore())
                .AfterMap((source, destination, context) =>
                {
                    // Only the left and right widths were ignored in this direction.
                    // WidthForCheck, WidthForForces and their length counterparts are therefore
                    // already copied by name before this converter runs.
                    widthToCore.Convert(source, destination);
                    widthToCore.SwitchLeftRigthAndBottomTop(destination);
                })
                .AddDestinationItemToDictionary();

        }



    }
}
