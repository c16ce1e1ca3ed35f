/*
 * Maps slab-edge line moment loads in both directions between the analysis-model moment types and
 * the Sen moment-on-slab-edge type, using AutoMapper. The analysis side has three concrete
 * variants: one for a surface edge, one for an opening edge and one for a subregion edge. A single
 * Sen type covers all three, and whichever of Surface, Opening or Region is filled tells them
 * apart. Going to Sen, the abstract map holds the shared settings and each variant's map fills its
 * own reference. Going back, ConstructAdm picks the variant. Related objects such as load cases
 * and members are looked up by name in the resolution context.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using System;
using Tortetra.Conversion.Implementation.Converters;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralCurveActionMomentOnSlabEdgeProfile : SenStructuralCurveActionOnSlabEdgeProfileBase
    {
        public SenStructuralCurveActionMomentOnSlabEdgeProfile()
        {
            // Include sends each concrete moment variant through this shared configuration.
            // Surface, Opening, Region and InternalEdge are ignored here so that only the matching
            // variant map, below, sets its reference and the other references stay unset.
            CreateMap<StructuralCurveActionAbstract<MomentDirection, UnitsNet.TorquePerLength>, SenStructuralCurveActionMomentOnSlabEdge>()
                .ValidateMemberList(MemberList.None)
                .Include<StructuralCurveMoment<CurveStructuralReferenceOnEdge>, SenStructuralCurveActionMomentOnSlabEdge>()
                .Include<StructuralCurveMoment<CurveStructuralReferenceOnOpeningEdge>, SenStructuralCurveActionMomentOnSlabEdge>()
                .Include<StructuralCurveMoment<CurveStructuralReferenceOnSubregionEdge>, SenStructuralCurveActionMomentOnSlabEdge>()
                .ForMember(dest => dest.Surface, opt => opt.Ignore())
                .ForMember(dest => dest.Opening, opt => opt.Ignore())
                .ForMember(dest => dest.Region, opt => opt.Ignore())
                .ForMember(dest => dest.Surface, opt => opt.Ignore())
                .ForMember(dest => dest.InternalEdge, opt => opt.Ignore())
                .ForMember(instance => instance.EccentricityEy, opt => opt.Ignore())
                .ForMember(instance => instance.EccentricityEz, opt => opt.Ignore())
            .MappingToSenBase<MomentDirection, UnitsNet.TorquePerLength, SenStructuralCurveActionMomentOnSlabEdge>()
                .ForMember(dest => dest.Value2, opt => opt.MapFrom(source => ReadValue2(source)))
            .AddDestinationItemToDictionary()
            ;

            // Because the destination is abstract, ConstructUsing hands construction to
            // ConstructAdm. The load case is looked up in the context by name instead of being
            // mapped again.
            CreateMap<SenStructuralCurveActionMomentOnSlabEdge, StructuralCurveActionAbstract<MomentDirection, UnitsNet.TorquePerLength>>()
                .ValidateMemberList(MemberList.None)
                .Include<SenStructuralCurveActionMomentOnSlabEdge, StructuralCurveMoment<CurveStructuralReferenceOnEdge>>()
                .Include<SenStructuralCurveActionMomentOnSlabEdge, StructuralCurveMoment<CurveStructuralReferenceOnOpeningEdge>>()
                .Include<SenStructuralCurveActionMomentOnSlabEdge, StructuralCurveMoment<CurveStructuralReferenceOnSubregionEdge>>()
                .ForMember(dest => dest.LoadCase, opt => opt.MapFrom((source, dest, member, ctx)
                    => ctx.GetReferenceObject<StructuralLoadCase>(source.LoadCase.Name)))
            .ConstructUsing(ConstructAdm)
            .AddDestinationItemToDictionary()
            ;

            // Surface-edge variant. Surface is looked up by the member's name.
            // SafeGetReferenceObject is passed the internal edge's name, which may be null when
            // the reference has no internal edge.
            CreateMap<StructuralCurveMoment<CurveStructuralReferenceOnEdge>, SenStructuralCurveActionMomentOnSlabEdge>()
                .ForMember(dest => dest.Surface, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMember>(source.StructuralReference.Member2D.Name)))
                .ForMember(dest => dest.Edge, opt => opt.MapFrom((source, dest, member, ctx) => { return source.StructuralReference.Edge; }))
                .ForMember(dest => dest.InternalEdge, opt => opt.MapFrom((source, dest, member, ctx) => { return ctx.SafeGetReferenceObject<SenStructuralCurveEdge>(source.StructuralReference.InternalEdge?.Name); }))
            .AfterMap((source, destination, context) =>
            {
                // Recomputes Edge from the converted reference edge and overwrites the value
                // mapped by ForMember. When the conversion gives null, InvalidValue is used.
                destination.Edge = converterToSen.Convert(source?.StructuralReference?.Edge) ?? converterToSen.InvalidValue;
                // When an internal edge exists, Edge is not left at 0. For example, if the edge
                // converts to 0 and InternalEdge is set, Edge becomes 1.
                if (source?.StructuralReference?.InternalEdge != null && destination.Edge == 0)
                {
                    destination.Edge = 1;
                }
            })
            .ReverseMap()
            .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => CreateReference(source, ctx)))
            .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => CurveForceAction.Moment))
            .AfterMap((source, destination, context) =>
            {
                // Copies the coordinate definition from the Sen load onto the rebuilt analysis
                // object after its other members are mapped.
                new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
            });
            // Opening-edge variant. The opening is looked up by name. In the reverse direction the
            // reference is rebuilt and ForceAction is marked MomentOnOpeningEdge.
            CreateMap<StructuralCurveMoment<CurveStructuralReferenceOnOpeningEdge>, SenStructuralCurveActionMomentOnSlabEdge>()
                .ForMember(dest => dest.Opening, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMemberOpening>(source.StructuralReference.Opening.Name)))
                .ForMember(dest => dest.Edge, opt => opt.MapFrom((source, dest, member, ctx) => { return source.StructuralReference.Edge; }))
            .ReverseMap()
            .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => CreateReferenceOpening(source, ctx)))
            .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => CurveForceAction.MomentOnOpeningEdge))
            .AfterMap((source, destination, context) =>
            {
                new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
            });
            // Subregion-edge variant. The region is looked up by the subregion's name. In the
            // reverse direction ForceAction is marked MomentOnSubregionEdge.
            CreateMap<StructuralCurveMoment<CurveStructuralReferenceOnSubregionEdge>, SenStructuralCurveActionMomentOnSlabEdge>()
                .ForMember(dest => dest.Region, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralSurfaceMemberRegion>(source.StructuralReference.Subregion.Name)))
                .ForMember(dest => dest.Edge, opt => opt.MapFrom((source, dest, member, ctx) => { return source.StructuralReference.Edge; }))
            .ReverseMap()
            .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => CreateReferenceRegion(source, ctx)))
            .ForMember(dest => dest.ForceAction, opt => opt.MapFrom(source => CurveForceAction.MomentOnSubregionEdge))
            .AfterMap((source, destination, context) =>
            {
                new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
            });

        }

        /// <summary>
        /// Chooses the concrete analysis variant from which reference is set, checked in this
        /// order: Opening, then Region, then InternalEdge or Surface. For example, a load with both
        /// Opening and Surface set becomes an opening-edge moment.
        /// </summary>
        private StructuralCurveActionAbstract<MomentDirection, UnitsNet.TorquePerLength> ConstructAdm(SenStructuralCurveActionOnSlabEdgeBase sen, ResolutionContext context)
        {
            Guard.IsNotNull(sen, nameof(sen));
            Guard.IsNotNull(context, nameof(context));
            StructuralCurveActionAbstract<MomentDirection, UnitsNet.TorquePerLength> adm = null;
            if (sen.Opening != null)
            {
                // Mapping to the concrete type runs that variant's reversed map, which fills the
                // reference and the force action.
                adm = context.Mapper.Map<StructuralCurveMoment<CurveStructuralReferenceOnOpeningEdge>>(sen);
            }
            else if (sen.Region != null)
            {
                adm = context.Mapper.Map<StructuralCurveMoment<CurveStructuralReferenceOnSubregionEdge>>(sen);
            }
            else if (sen.InternalEdge != null || sen.Surface != null)
            {
                adm = context.Mapper.Map<StructuralCurveMoment<CurveStructuralReferenceOnEdge>>(sen);
            }

            // A load with none of Opening, Region, InternalEdge or Surface set has no variant to
            // map to, so a NotSupportedException is thrown.
            if (adm == null)
            {
                throw new NotSupportedException("CurveActionMomentOnSlabEdge is not supported !");
            }
            return adm;
        }

    }
}
