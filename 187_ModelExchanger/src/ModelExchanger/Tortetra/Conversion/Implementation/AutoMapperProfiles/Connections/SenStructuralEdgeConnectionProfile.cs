/*
 * Maps edge connections in both directions between the analysis model type and the Sen record
 * type, using AutoMapper. The surface member, region and opening are not copied; they are looked
 * up by name through the mapping context's reference lookup. Going to Sen, the start and end
 * points become plain doubles, and an after-map converter then works on the finished destination.
 * Coming back, the edge index becomes zero-based, stiffness values become unit quantities, the
 * points are split by coordinate definition, and the boundary condition type is chosen from which
 * reference the record holds.
 */
using AutoMapper;
using CSInfrastructure.Exceptions;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.Extensions;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using Tortetra.Conversion.Implementation.Converters;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Connections {
    public class SenStructuralEdgeConnectionProfile : Profile {
        public SenStructuralEdgeConnectionProfile() {
            // For Relative coordinates the relative value is copied as is. In every other case the
            // absolute Length must have a value, because the code reads it through `.Value`. For
            // example, an absolute start of 2.5 m maps to 2.5.
            CreateMap<StructuralEdgeConnection, SenStructuralEdgeConnection>()
                .ForMember(dest => dest.Member2D,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralSurfaceMember>(source.Member2D?.Name)))
                .ForMember(dest => dest.Member2DRegion,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralSurfaceMemberRegion>(source.Member2DRegion?.Name)))
                .ForMember(dest => dest.Member2DOpening,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<SenStructuralSurfaceMemberOpening>(source.Member2DOpening?.Name)))
                .ForMember(dest => dest.StartPoint, opt => opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative ? src.StartPointRelative : (double?) src.StartPointAbsolute.Value.Meters))
                .ForMember(dest => dest.EndPoint, opt => opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative ? src.EndPointRelative : (double?) src.EndPointAbsolute.Value.Meters))
                .AfterMap((source, destination, context) => {
                    // A new converter is made for each mapped object. It runs after all member
                    // mappings, so it sees a fully populated destination.
                    var convertor = new EdgeIndexToSenConvertor();
                    convertor.Convert(source, destination);
                });
            
            // InternalEdge is left unset by this mapping. Edge becomes zero-based: 1 gives 0 and 3
            // gives 2, while 0 or any negative value gives -1. A stiffness of exactly 0 becomes a
            // null quantity and is passed to MapConstraint together with its type. For example,
            // 5000 becomes 5000 N/m² for a translation, or 5000 N·m/rad/m for a rotation. Relative
            // records fill only the relative points. Any other definition fills only the absolute
            // points, reading the doubles as meters.
            CreateMap<SenStructuralEdgeConnection, StructuralEdgeConnection>()
                .ForMember(dest => dest.InternalEdge, opt => opt.Ignore())
                .ForMember(dest => dest.Member2D,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralSurfaceMember>(source.Member2D?.Name)))
                .ForMember(dest => dest.Member2DRegion,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralSurfaceMemberRegion>(source.Member2DRegion?.Name)))
                .ForMember(dest => dest.Member2DOpening,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.SafeGetReferenceObject<StructuralSurfaceMemberOpening>(source.Member2DOpening?.Name)))
                .ForMember(dest => dest.Edge, opt => opt.MapFrom(src => src.Edge >= 1 ? src.Edge - 1 : -1))
                .ForMember(dest => dest.TranslationX, opt => opt.MapConstraint(src => src.TranslationXType,
                    src => src.TranslationXStiffness != 0 ? Pressure.FromNewtonsPerSquareMeter(src.TranslationXStiffness) : (Pressure?) null))
                .ForMember(dest => dest.TranslationY, opt => opt.MapConstraint(src => src.TranslationYType,
                    src => src.TranslationYStiffness != 0 ? Pressure.FromNewtonsPerSquareMeter(src.TranslationYStiffness) : (Pressure?) null))
                .ForMember(dest => dest.TranslationZ, opt => opt.MapConstraint(src => src.TranslationZType,
                    src => src.TranslationZStiffness != 0 ? Pressure.FromNewtonsPerSquareMeter(src.TranslationZStiffness) : (Pressure?) null))
                .ForMember(dest => dest.RotationX, opt => opt.MapConstraint(src => src.RotationXType,
                    src => src.RotationXStiffness != 0 ? RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter(src.RotationXStiffness) : (RotationalStiffnessPerLength?) null))
                .ForMember(dest => dest.RotationY, opt => opt.MapConstraint(src => src.RotationYType,
                    src => src.RotationYStiffness != 0 ? RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter(src.RotationYStiffness) : (RotationalStiffnessPerLength?) null))
                .ForMember(dest => dest.RotationZ, opt => opt.MapConstraint(src => src.RotationZType,
                    src => src.RotationZStiffness != 0 ? RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter(src.RotationZStiffness) : (RotationalStiffnessPerLength?) null))
                .ForMember(dest => dest.StartPointRelative, opt => opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative ? (double?) src.StartPoint : null))
                .ForMember(dest => dest.EndPointRelative, opt => opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative ? (double?) src.EndPoint : null))
                .ForMember(dest => dest.StartPointAbsolute, opt => opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative ? null : (Length?) Length.FromMeters(src.StartPoint)))
                .ForMember(dest => dest.EndPointAbsolute, opt => opt.MapFrom(src => src.CoordinateDefinition == CoordinateDefinition.Relative ? null : (Length?) Length.FromMeters(src.EndPoint)))
                .ForMember(dest => dest.BoundaryCondition, opt => opt.MapFrom((src, dest, member, ctx) => {
                    // The checks run on the unresolved Sen references, and their order decides the
                    // result. A record that holds both a surface member and an opening is typed
                    // Standard.
                    if (src.Member2D != null)
                        return StructuralEdgeConnectionType.Standard;
                    // Opening is tested before Region, so a record with both references and no
                    // surface member is typed Opening.
                    if (src.Member2DOpening != null)
                        return StructuralEdgeConnectionType.Opening;
                    if (src.Member2DRegion != null)
                        return StructuralEdgeConnectionType.Region;

                    // This is reached only when the surface member, opening and region references
                    // are all null.
                    throw new ModelExchangerException("Unable to determine boundary condition for StructuralEdgeConnection");
                }));
        }
    }
}
