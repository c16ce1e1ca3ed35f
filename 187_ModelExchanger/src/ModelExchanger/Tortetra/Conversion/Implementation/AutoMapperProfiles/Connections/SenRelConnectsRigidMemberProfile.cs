/*
 * Maps rigid-member connections between the core analysis model and the Sen data-access model, in
 * both directions, with AutoMapper. The linked node, 2D members and internal edges are not copied
 * as objects: each one's Name is passed to SafeGetReferenceObject on the resolution context, and
 * the object found there is used. Edge numbers go through ConvertToSen on the way to Sen and
 * through ConvertToCore on the way back. These two methods shift between zero-based and one-based
 * numbering.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Connections;

/// <summary>
/// Profile between <see cref="RelConnectsRigidMember"/> and <see cref="SenRelConnectsRigidMember"/>.
/// </summary>
public class SenRelConnectsRigidMemberProfile : Profile
{
	/// <summary>
	/// Initializes a new instance of the <see cref="SenRelConnectsRigidMemberProfile"/> class.
	/// </summary>
	public SenRelConnectsRigidMemberProfile()
	{
		// Everything before ReverseMap configures core to Sen. Everything after it configures Sen
		// to core. On the reverse map, translations, rotations, Type and both 1D members are
		// ignored, so AutoMapper never writes them on that path. The reference and edge members
		// are set explicitly on both paths rather than left to name matching, because the
		// referenced types differ between the two models.
		CreateMap<RelConnectsRigidMember, SenRelConnectsRigidMember>()
			.ForMember(dest => dest.Node,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<SenStructuralPointConnection>(source.Node?.Name)))

			.ForMember(dest => dest.Member2DFirst,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<SenStructuralSurfaceMember>(source.Member2DFirst?.Name)))

			.ForMember(dest => dest.Member2DSecond,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<SenStructuralSurfaceMember>(source.Member2DSecond?.Name)))

			.ForMember(dest => dest.InternalEdgeFirst,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<SenStructuralCurveEdge>(source.InternalEdgeFirst?.Name)))

			.ForMember(dest => dest.InternalEdgeSecond,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<SenStructuralCurveEdge>(source.InternalEdgeSecond?.Name)))

			.ForMember(dest => dest.EdgeFirst,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ConvertToSen(source.Member2DFirst, source.InternalEdgeFirst, source.EdgeFirst)))

			.ForMember(dest => dest.EdgeSecond,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ConvertToSen(source.Member2DSecond, source.InternalEdgeSecond, source.EdgeSecond)))

			.ReverseMap()

			.ForMember(dest => dest.TranslationX,
				opt => opt.Ignore())

			.ForMember(dest => dest.TranslationY,
				opt => opt.Ignore())

			.ForMember(dest => dest.TranslationZ,
				opt => opt.Ignore())

			.ForMember(dest => dest.RotationX,
				opt => opt.Ignore())

			.ForMember(dest => dest.RotationY,
				opt => opt.Ignore())

			.ForMember(dest => dest.RotationZ,
				opt => opt.Ignore())

			.ForMember(dest => dest.Type,
				opt => opt.Ignore())

			.ForMember(dest => dest.Member1DFirst,
				opt => opt.Ignore())

			.ForMember(dest => dest.Member1DSecond,
				opt => opt.Ignore())

			.ForMember(dest => dest.Node,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<StructuralPointConnection>(source.Node?.Name)))

			.ForMember(dest => dest.Member2DFirst,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<StructuralSurfaceMember>(source.Member2DFirst?.Name)))

			.ForMember(dest => dest.Member2DSecond,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<StructuralSurfaceMember>(source.Member2DSecond?.Name)))

			.ForMember(dest => dest.InternalEdgeFirst,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<StructuralCurveEdge>(source.InternalEdgeFirst?.Name)))

			.ForMember(dest => dest.InternalEdgeSecond,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ctx.SafeGetReferenceObject<StructuralCurveEdge>(source.InternalEdgeSecond?.Name)))

			.ForMember(dest => dest.EdgeFirst,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ConvertToCore(source.Member2DFirst, source.InternalEdgeFirst, source.EdgeFirst)))

			.ForMember(dest => dest.EdgeSecond,
				opt => opt.MapFrom((source, dest, member, ctx) =>
					ConvertToCore(source.Member2DSecond, source.InternalEdgeSecond, source.EdgeSecond)));
	}

	/// <summary>
	/// Turns a zero-based edge index into the application's one-based numbering. A missing index
	/// counts as edge 0 only for a slab without an internal edge: 2 becomes 3 and null becomes 1.
	/// Otherwise a missing index stays null.
	/// </summary>
	private int? ConvertToSen(StructuralSurfaceMember? slab, StructuralCurveEdge? edge, int? edgeIndex)
	{
		// If an internal edge is set, the index is shifted as it stands, so 4 becomes 5.
		// ConvertToCore drops that value on the way back. With no slab and no internal edge, null
		// remains null.
		int? senEdge = edge is null && slab is not null ? edgeIndex ?? 0 : edgeIndex;

		// A lifted increment on int? leaves null unchanged, so only a real index is shifted.
		senEdge++;
		return senEdge;
	}

	/// <summary>
	/// Reverses ConvertToSen. An internal edge takes priority and clears the index. A slab without
	/// an index yields edge 0. Any other value drops by one, so 3 gives 2.
	/// </summary>
	private int? ConvertToCore(SenStructuralSurfaceMember? slab, SenStructuralCurveEdge? edge, int? edgeIndex)
	{
		int? coreEdge = edgeIndex;

		if (edge is not null)
		{
			// When an internal edge is present, the edge number is discarded whatever edgeIndex
			// held. For example, 5 returns null.
			coreEdge = null;
			return coreEdge;
		}
		else if (coreEdge is null && slab is not null)
		{
			// Returned at once, skipping the decrement below, so a slab with no index ends at 0
			// rather than -1.
			coreEdge = 0;
			return coreEdge;
		}


		// A lifted decrement: null (no slab, no edge) stays null, and a Sen value of 1 becomes
		// core 0.
		coreEdge--;

		return coreEdge;
	}
}
