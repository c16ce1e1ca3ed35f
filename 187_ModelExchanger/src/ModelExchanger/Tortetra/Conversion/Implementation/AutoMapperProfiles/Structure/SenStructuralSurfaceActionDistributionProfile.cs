/*
 * Converts surface action distributions in both directions between the core model
 * (StructuralSurfaceActionDistribution) and the Sen model (SenStructuralSurfaceActionDistribution)
 * with AutoMapper. In the forward direction, the static helpers translate the enum fields.
 * One-dimensional members are matched by name through the resolution context. Three per-kind
 * type-selection flags are derived from the member list and the distribution type. The
 * local-coordinate-system fields are skipped during member mapping and filled afterwards by a
 * converter. ReverseMap builds the opposite direction, with explicit overrides for the type,
 * direction, member list and LCS adjustment.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using System.Collections.Generic;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Structure
{
    /// <summary>
    /// Provides mapping between SenStructuralSurfaceActionDistribution and StructuralSurfaceActionDistribution
    /// </summary>
    public class SenStructuralSurfaceActionDistributionProfile : Profile
    {
        #region Constructor

        public SenStructuralSurfaceActionDistributionProfile()
        {
            // Only the selection flag matching the source Type can become Manual, and only when
            // Members1D is non-empty; for example, Type Panel with two members gives Edges Manual
            // while Nodes and Beams stay All. The LCS and slab-axis members are ignored here
            // because AfterMap sets them, and ignoring them keeps AutoMapper from trying to map
            // them by convention.
            CreateMap<StructuralSurfaceActionDistribution, SenStructuralSurfaceActionDistribution>()
                .ForMember(
                    destination => destination.Members1D,
                    options => options.MapFrom(
                        (source, destination, member, context) =>
                        {
                            // Delegates to ToSenMembers1D, which returns an empty list rather than
                            // null when the source list or context is missing, so the destination
                            // collection is never null from this path.
                            return ToSenMembers1D(context, source.Members1D);
                        }
                    )
                )

                .ForMember(
                    destination => destination.LoadPanelsType,
                    opt => opt.MapFrom<LoadPanelsTypeSurfaceActionDistribution>(src => ToSenSurfaceActionDistributionType(src.Type))
                )

                .ForMember(
                    destination => destination.LoadDirection,
                    opt => opt.MapFrom<LoadDirectionSurfaceActionDistribution>(src => ToSenSurfaceActionDistributionTo(src.DistributionTo))
                )

                .ForMember(
                    destination => destination.TypeSelectionNodes,
                    opt => opt.MapFrom<TypeSelectionSurfaceActionDistribution>(src =>
                        ToSenTypeSelection(src.Members1D, (int)src.Type == (int)SurfaceActionDistributionType.System)
                    )
                )

                .ForMember(
                    destination => destination.TypeSelectionEdges,
                    opt => opt.MapFrom<TypeSelectionSurfaceActionDistribution>(src =>
                        ToSenTypeSelection(src.Members1D, (int)src.Type == (int)SurfaceActionDistributionType.Panel)
                    )
                )

                .ForMember(
                    destination => destination.TypeSelectionBeams,
                    opt => opt.MapFrom<TypeSelectionSurfaceActionDistribution>(src =>
                        ToSenTypeSelection(src.Members1D, (int)src.Type == (int)SurfaceActionDistributionType.PanelLaplace)
                    )
                )

                .ForMember(
                    destination => destination.LoadTransferMethod,
                    LoadTransferMethod => LoadTransferMethod
                        .Ignore()
                )

                .ForMember(
                    destination => destination.LCSType,
                    LCSType => LCSType
                        .Ignore()
                )

                .ForMember(
                    destination => destination.LCSRotation,
                    LCSRotation => LCSRotation
                        .Ignore()
                )

                .ForMember(
                    destination => destination.LCSVectX,
                    LCSVectX => LCSVectX
                        .Ignore()
                )

                .ForMember(
                    destination => destination.LCSVectY,
                    LCSVectY => LCSVectY
                        .Ignore()
                )

                .ForMember(
                    destination => destination.LCSVectZ,
                    LCSVectZ => LCSVectZ
                        .Ignore()
                )

                .ForMember(
                    destination => destination.LCSTypeDefault,
                    LCSTypeDefault => LCSTypeDefault
                        .Ignore()
                )

                .ForMember(
                    destination => destination.SlabLocalAxis,
                    SlabLocalAxis => SlabLocalAxis
                        .Ignore()
                )

                .AfterMap((source, destination, context) =>
                {
                    // This must run before the lines below, because LCSTypeDefault and
                    // SlabLocalAxis are derived from the LCSType the converter writes into the
                    // destination.
                    new LCSAdjustmentToStructuralMemberConverter<Member2DLCSType>(false).Convert(source.LCSAdjustment, destination);

                    // Stores the numeric value of the LCSType just resolved, so the default always
                    // mirrors the current type after a forward map.
                    destination.LCSTypeDefault = (int)destination.LCSType;
                    // Reset first so that every LCSType other than the second local system ends
                    // with axis 0, whatever value the destination held before.
                    destination.SlabLocalAxis = 0;

                    if (destination.LCSType == Member2DLCSType.SecondLocalCoordinateSystem)
                    {
                        // This is the only case that selects axis 1.
                        destination.SlabLocalAxis = 1;
                    }
                })

                .ReverseMap()

                .ForMember(
                    destination => destination.Type,
                    opt => opt.MapFrom<SurfaceActionDistributionType>(src => ToCoreSurfaceActionDistributionType(src.LoadPanelsType))
                )

                .ForMember(
                    destination => destination.DistributionTo,
                    opt => opt.MapFrom<SurfaceActionDistributionTo>(src => ToCoreSurfaceActionDistributionTo(src.LoadDirection))
                )

                .ForMember(
                    destination => destination.Members1D,
                    options => options.MapFrom(
                        (source, destination, member, context) =>
                        {
                            // The whole Sen object is passed, not just its member list, because
                            // ToCoreMembers1D must inspect LoadPanelsType and the selection flags
                            // to decide whether the list means "all members".
                            return ToCoreMembers1D(context, source);
                        }
                    )
                )

                .ForMember(
                    destination => destination.LCSAdjustment,
                    options => options.MapFrom(
                        (source, destination, member, context) =>
                        {
                            // Rebuilds the core LCS adjustment from the Sen object's LCS fields;
                            // the current destination value is passed along as member.
                            return new StructuralMemberToLCSAdjustmentConverter<Member2DLCSType>(false).Convert(source, member);
                        }
                    )
                )
            ;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Converts <see cref="SurfaceActionDistributionType"/> to <see cref="LoadPanelsTypeSurfaceActionDistribution"/>.
        /// </summary>
        public static LoadPanelsTypeSurfaceActionDistribution ToSenSurfaceActionDistributionType(SurfaceActionDistributionType type)
        {
            // Panel and PanelLaplace map to the two load-transfer variants, and System or any
            // unlisted value falls back to System. Together with
            // ToCoreSurfaceActionDistributionType, this gives a lossless round trip for the three
            // named values.
            switch (type)
            {
                case SurfaceActionDistributionType.Panel:
                    return LoadPanelsTypeSurfaceActionDistribution.Load_Transfer;
                case SurfaceActionDistributionType.PanelLaplace:
                    return LoadPanelsTypeSurfaceActionDistribution.Load_Transfer_Laplace;

                case SurfaceActionDistributionType.System:
                default:
                    return LoadPanelsTypeSurfaceActionDistribution.System;
            }
        }

        /// <summary>
        /// Converts <see cref="LoadPanelsTypeSurfaceActionDistribution"/> to <see cref="SurfaceActionDistributionType"/>.
        /// </summary>
        public static SurfaceActionDistributionType ToCoreSurfaceActionDistributionType(LoadPanelsTypeSurfaceActionDistribution type)
        {
            // This is the inverse of ToSenSurfaceActionDistributionType; unrecognised values, like
            // System, become System rather than throwing.
            switch (type)
            {
                case LoadPanelsTypeSurfaceActionDistribution.Load_Transfer:
                    return SurfaceActionDistributionType.Panel;
                case LoadPanelsTypeSurfaceActionDistribution.Load_Transfer_Laplace:
                    return SurfaceActionDistributionType.PanelLaplace;

                case LoadPanelsTypeSurfaceActionDistribution.System:
                default:
                    return SurfaceActionDistributionType.System;
            }
        }

        /// <summary>
        /// Converts <see cref="SurfaceActionDistributionTo"/> to <see cref="LoadDirectionSurfaceActionDistribution"/>.
        /// </summary>
        public static LoadDirectionSurfaceActionDistribution ToSenSurfaceActionDistributionTo(SurfaceActionDistributionTo type)
        {
            // UserLCS becomes Local and DistibutionPlane becomes Projection; Global and any other
            // value become Global, so an unexpected input never fails the mapping.
            switch (type)
            {
                case SurfaceActionDistributionTo.UserLCS:
                    return LoadDirectionSurfaceActionDistribution.Local;
                case SurfaceActionDistributionTo.DistibutionPlane:
                    return LoadDirectionSurfaceActionDistribution.Projection;

                case SurfaceActionDistributionTo.Global:
                default:
                    return LoadDirectionSurfaceActionDistribution.Global;
            }
        }

        /// <summary>
        /// Converts <see cref="LoadDirectionSurfaceActionDistribution"/> to <see cref="SurfaceActionDistributionTo"/>.
        /// </summary>
        public static SurfaceActionDistributionTo ToCoreSurfaceActionDistributionTo(LoadDirectionSurfaceActionDistribution type)
        {
            // This is the inverse of ToSenSurfaceActionDistributionTo, with Global as the fallback
            // for unlisted values.
            switch (type)
            {
                case LoadDirectionSurfaceActionDistribution.Local:
                    return SurfaceActionDistributionTo.UserLCS;
                case LoadDirectionSurfaceActionDistribution.Projection:
                    return SurfaceActionDistributionTo.DistibutionPlane;

                case LoadDirectionSurfaceActionDistribution.Global:
                default:
                    return SurfaceActionDistributionTo.Global;
            }
        }

        /// <summary>
        /// Converts list of <see cref="StructuralCurveMember"/> to <see cref="SenStructuralCurveMember"/>
        /// </summary>
        public static IEnumerable<SenStructuralCurveMember> ToSenMembers1D(ResolutionContext context, IReadOnlyList<StructuralCurveMember> items)
        {
            // A fresh list is built on every call, and it is returned empty when either argument
            // is null, so callers never receive null.
            List<SenStructuralCurveMember> senItems = new List<SenStructuralCurveMember>();

            if (items == null || context == null)
            {
                return senItems;
            }

            foreach (StructuralCurveMember item in items)
            {
                // A null entry passes a null name. Any entry whose name does not resolve to a Sen
                // object in the context is skipped, so the result keeps the input order but can be
                // shorter; three members with one unknown name yield two.
                var mapped = context.SafeGetReferenceObject<SenStructuralCurveMember>(item?.Name);

                if (mapped != null)
                {
                    senItems.Add(mapped);
                }
            }

            return senItems;
        }

        /// <summary>
        /// Converts members of <see cref="SenStructuralSurfaceActionDistribution"/> to list of <see cref="StructuralCurveMember"/>.
        /// </summary>
        public static IReadOnlyList<StructuralCurveMember> ToCoreMembers1D(ResolutionContext context, SenStructuralSurfaceActionDistribution sen)
        {
            // Guards run in order, and every early exit returns an empty array, so the result is
            // never null.
            if (sen == null)
                return System.Array.Empty<StructuralCurveMember>();

            if (context == null)
                return System.Array.Empty<StructuralCurveMember>();

            // When the selection flag for the active panels type is All, the member list is
            // discarded and an empty array returned. An empty list is how the core model encodes
            // "all", matching ToSenTypeSelection, which turns an empty list back into All.
            if (sen.LoadPanelsType == LoadPanelsTypeSurfaceActionDistribution.System && sen.TypeSelectionNodes == TypeSelectionSurfaceActionDistribution.All)
                return System.Array.Empty<StructuralCurveMember>();

            // The same rule applies for load transfer, where the Edges flag is the relevant one.
            if (sen.LoadPanelsType == LoadPanelsTypeSurfaceActionDistribution.Load_Transfer && sen.TypeSelectionEdges == TypeSelectionSurfaceActionDistribution.All)
                return System.Array.Empty<StructuralCurveMember>();

            // The same rule applies for Laplace load transfer, where the Beams flag is the
            // relevant one.
            if (sen.LoadPanelsType == LoadPanelsTypeSurfaceActionDistribution.Load_Transfer_Laplace && sen.TypeSelectionBeams == TypeSelectionSurfaceActionDistribution.All)
                return System.Array.Empty<StructuralCurveMember>();

            if (sen.Members1D == null)
                return System.Array.Empty<StructuralCurveMember>();

            List<StructuralCurveMember> items = new List<StructuralCurveMember>();

            foreach (var senItem in sen.Members1D)
            {
                // Names are resolved back to core members through the context, and unresolved or
                // null entries are dropped. For example, Load_Transfer with Edges set to Manual
                // and members A, B and C, where C is unknown, returns [A, B].
                var mapped = context.SafeGetReferenceObject<StructuralCurveMember>(senItem?.Name);

                if (mapped != null)
                {
                    items.Add(mapped);
                }
            }

            return items;
        }

        /// <summary>
        /// Converts list of <see cref="StructuralCurveMember"/> to <see cref="TypeSelectionSurfaceActionDistribution"/>.
        /// </summary>
        /// <param name="isValid">For Nodes use "int)src.Type == 0)", for Edges use "(int)src.Type == 1)", for Beams use "(int)src.Type == 2)"</param>
        public static TypeSelectionSurfaceActionDistribution ToSenTypeSelection(IReadOnlyList<StructuralCurveMember> items, bool isValid)
        {
            // A false isValid means this flag does not belong to the active distribution type, so
            // it reports All regardless of the members. A null or empty list also means All, since
            // no explicit selection exists.
            if (items == null || items.Count == 0 || !isValid)
            {
                return TypeSelectionSurfaceActionDistribution.All;
            }

            // Manual is returned only for the flag of the active type when at least one member is
            // listed.
            return TypeSelectionSurfaceActionDistribution.Manual;
        }

        #endregion
    }
}
