/*
 * Maps structural curve edges between the analysis model and the Sen data-access model in both
 * directions. Only Member2D gets special handling. Instead of mapping the nested surface member,
 * each direction asks the mapping context for the target model's surface member with the source
 * member's Name.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
    /// <summary>
    /// Provides an AutoMapper profile for <see cref="SenStructuralCurveEdge"/>.
    /// </summary>
    public class SenStructuralCurveEdgeProfile : Profile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SenStructuralCurveEdgeProfile" /> class.
        /// </summary>
        public SenStructuralCurveEdgeProfile()
        {
            // The forward map casts the source Member2D to read its Name, so a null member, or one
            // not derived from StructuralAnalysisObjectBase, stops the mapping.
            CreateMap<StructuralCurveEdge, SenStructuralCurveEdge>()
                .ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMember>(((StructuralAnalysisObjectBase)source.Member2D).Name)))
                .ReverseMap()
                .ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralSurfaceMember>(source.Member2D.Name)));
        }
    }
}
