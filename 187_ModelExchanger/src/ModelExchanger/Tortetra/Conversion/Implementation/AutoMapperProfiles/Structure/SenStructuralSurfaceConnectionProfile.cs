/*
 * Maps structural surface connections between the analysis data model and the Tortetra model in
 * both directions. Subsoil, surface member and member region are not copied. Instead they are
 * looked up in the mapping context by name: the subsoil by UniqueName and the other two by Name.
 * Those referenced objects must therefore be available in the context before a connection is
 * mapped. Each mapped connection is then passed to AddDestinationItemToDictionary.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.ReferenceFinders;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using static ModelExchanger.Tortetra.Conversion.Implementation.Extensions.SenAutoMapperExtensions;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
	public class SenStructuralSurfaceConnectionProfile : Profile
	{
		private readonly SenStructuralReferenceFinder _referenceFinder = new SenStructuralReferenceFinder();

		public SenStructuralSurfaceConnectionProfile()
		{
			// Subsoil and Member2D are read directly from the source, so a connection without
			// either one fails. Member2DRegion is optional: when no region is set, ?. passes a
			// null name to SafeGetReferenceObject. After ReverseMap, the same three lookups are
			// repeated with the analysis-model types.
			CreateMap<StructuralSurfaceConnection, SenStructuralSurfaceConnection>()
				.ForMember(x => x.Subsoil, opt => opt.MapFrom((source, dest, member, ctx)
					=> ctx.GetReferenceObject<SenSubsoil>(source.Subsoil.UniqueName)))
				.ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx)
					=> ctx.GetReferenceObject<SenStructuralSurfaceMember>(source.Member2D.Name)))
				.ForMember(x => x.Member2DRegion, opt => opt.MapFrom((source, dest, member, ctx)
					=> ctx.SafeGetReferenceObject<SenStructuralSurfaceMemberRegion>(source.Member2DRegion?.Name)))
				.AddDestinationItemToDictionary()
				.ReverseMap()
				.ForMember(x => x.Member2D, opt => opt.MapFrom((source, dest, member, ctx)
					=> ctx.GetReferenceObject<StructuralSurfaceMember>(source.Member2D.Name)))
				.ForMember(x => x.Subsoil, opt => opt.MapFrom((source, dest, member, ctx)
					=> ctx.GetReferenceObject<Subsoil>(source.Subsoil.UniqueName)))
				.ForMember(x => x.Member2DRegion, opt => opt.MapFrom((source, dest, member, ctx)
					=> ctx.SafeGetReferenceObject<StructuralSurfaceMemberRegion>(source.Member2DRegion?.Name)))
				.AddDestinationItemToDictionary();
			
		}
	}
}
