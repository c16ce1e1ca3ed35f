using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Extensions;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    public class SenStructuralPointSupportProfile : Profile
    {
        public SenStructuralPointSupportProfile()
        {
            // The node is found by name, so nodes are mapped before supports. The program keeps a
            // kind and a stiffness (N/m, N·m/rad) per direction; a stiffness of 0 comes back as none.
            CreateMap<StructuralPointSupport, SenStructuralPointSupport>()
                .ForMember(dest => dest.Node, opt => opt.MapFrom((src, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralPointConnection>(src.Node.Name)))
                .ForMember(dest => dest.TranslationXType, opt => opt.MapFrom(src => src.TranslationX.Type))
                .ForMember(dest => dest.TranslationYType, opt => opt.MapFrom(src => src.TranslationY.Type))
                .ForMember(dest => dest.TranslationZType, opt => opt.MapFrom(src => src.TranslationZ.Type))
                .ForMember(dest => dest.RotationXType, opt => opt.MapFrom(src => src.RotationX.Type))
                .ForMember(dest => dest.RotationYType, opt => opt.MapFrom(src => src.RotationY.Type))
                .ForMember(dest => dest.RotationZType, opt => opt.MapFrom(src => src.RotationZ.Type))
                .ForMember(dest => dest.TranslationXStiffness, opt => opt.MapFrom(src => src.TranslationX.Stiffness.HasValue ? src.TranslationX.Stiffness.Value.NewtonsPerMeter : 0))
                .ForMember(dest => dest.TranslationYStiffness, opt => opt.MapFrom(src => src.TranslationY.Stiffness.HasValue ? src.TranslationY.Stiffness.Value.NewtonsPerMeter : 0))
                .ForMember(dest => dest.TranslationZStiffness, opt => opt.MapFrom(src => src.TranslationZ.Stiffness.HasValue ? src.TranslationZ.Stiffness.Value.NewtonsPerMeter : 0))
                .ForMember(dest => dest.RotationXStiffness, opt => opt.MapFrom(src => src.RotationX.Stiffness.HasValue ? src.RotationX.Stiffness.Value.NewtonMetersPerRadian : 0))
                .ForMember(dest => dest.RotationYStiffness, opt => opt.MapFrom(src => src.RotationY.Stiffness.HasValue ? src.RotationY.Stiffness.Value.NewtonMetersPerRadian : 0))
                .ForMember(dest => dest.RotationZStiffness, opt => opt.MapFrom(src => src.RotationZ.Stiffness.HasValue ? src.RotationZ.Stiffness.Value.NewtonMetersPerRadian : 0))
                .AddDestinationItemToDictionary();

            CreateMap<SenStructuralPointSupport, StructuralPointSupport>()
                .ForMember(dest => dest.Node, opt => opt.MapFrom((src, dest, member, ctx) => ctx.GetReferenceObject<StructuralPointConnection>(src.Node.Name)))
                .ForMember(dest => dest.TranslationX, opt => opt.MapConstraint(src => src.TranslationXType, src => src.TranslationXStiffness != 0 ? ForcePerLength.FromNewtonsPerMeter(src.TranslationXStiffness) : (ForcePerLength?)null))
                .ForMember(dest => dest.TranslationY, opt => opt.MapConstraint(src => src.TranslationYType, src => src.TranslationYStiffness != 0 ? ForcePerLength.FromNewtonsPerMeter(src.TranslationYStiffness) : (ForcePerLength?)null))
                .ForMember(dest => dest.TranslationZ, opt => opt.MapConstraint(src => src.TranslationZType, src => src.TranslationZStiffness != 0 ? ForcePerLength.FromNewtonsPerMeter(src.TranslationZStiffness) : (ForcePerLength?)null))
                .ForMember(dest => dest.RotationX, opt => opt.MapConstraint(src => src.RotationXType, src => src.RotationXStiffness != 0 ? RotationalStiffness.FromNewtonMetersPerRadian(src.RotationXStiffness) : (RotationalStiffness?)null))
                .ForMember(dest => dest.RotationY, opt => opt.MapConstraint(src => src.RotationYType, src => src.RotationYStiffness != 0 ? RotationalStiffness.FromNewtonMetersPerRadian(src.RotationYStiffness) : (RotationalStiffness?)null))
                .ForMember(dest => dest.RotationZ, opt => opt.MapConstraint(src => src.RotationZType, src => src.RotationZStiffness != 0 ? RotationalStiffness.FromNewtonMetersPerRadian(src.RotationZStiffness) : (RotationalStiffness?)null))
                .AddDestinationItemToDictionary();
        }
    }
}
