/*
 * Defines a two-way AutoMapper mapping between RelConnectsRigidLink and SenRelConnectsRigidLink;
 * some members are left unset, and node references are rebuilt by name in the reverse direction.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Connections {
    public class SenRelConnectsRigidLinkProfile : Profile {
        public SenRelConnectsRigidLinkProfile() {
            // Master and Slave are skipped when mapping to SenRelConnectsRigidLink. Every
            // ForMember after ReverseMap configures the opposite direction, where the
            // translations, rotations and Type are skipped. Nodes is fetched through the mapping
            // context from the source node names with duplicates removed, so names A, B, A request
            // only A and B.
            CreateMap<RelConnectsRigidLink, SenRelConnectsRigidLink>()
                .ForMember(dest => dest.Master, opt => opt.Ignore())
                .ForMember(dest => dest.Slave, opt => opt.Ignore())
                .ReverseMap() .ForMember(dest => dest.TranslationX, opt => opt.Ignore())
                .ForMember(dest => dest.TranslationY, opt => opt.Ignore())
                .ForMember(dest => dest.TranslationZ, opt => opt.Ignore())
                .ForMember(dest => dest.RotationX, opt => opt.Ignore())
                .ForMember(dest => dest.RotationY, opt => opt.Ignore())
                .ForMember(dest => dest.RotationZ, opt => opt.Ignore())
                .ForMember(dest => dest.Type, opt => opt.Ignore())
                .ForMember(dest => dest.Nodes, opt => opt.MapFrom<IReadOnlyList<StructuralPointConnection>>(
                    (source, dest, member, ctx) =>
                    ctx.GetItemsFor<StructuralPointConnection>(source.Nodes.Select(x => x.Name).Distinct().ToArray()))
                )
                ;
                }
    }
}
