/*
 * Maps structural surface member openings between the analysis model and the Sen data-access model
 * in both directions. Every member is mapped by convention except Member2D, which is not copied in
 * either direction. Instead, the mapping context supplies the object it returns for the source
 * member's Name.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    /// <summary>
    /// Provides an AutoMapper profile for <see cref="SenStructuralSurfaceMemberOpening"/>.
    /// </summary>
    public class SenStructuralSurfaceMemberOpeningProfile : Profile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SenStructuralSurfaceMemberOpeningProfile" /> class.
        /// </summary>
        public SenStructuralSurfaceMemberOpeningProfile()
        {
            // The cast exposes Name on the source's Member2D, so that member must be non-null and
            // derive from StructuralAnalysisObjectBase; the reverse map reads Name without a cast.
            CreateMap<StructuralSurfaceMemberOpening, SenStructuralSurfaceMemberOpening>()
                .ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMember>(((StructuralAnalysisObjectBase)source.Member2D).Name)))
                .ReverseMap()
                .ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralSurfaceMember>(source.Member2D.Name)));
        }
    }
}
