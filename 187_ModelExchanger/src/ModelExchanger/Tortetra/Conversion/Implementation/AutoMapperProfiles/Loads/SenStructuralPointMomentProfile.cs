/*
 * Maps point moments on a structural point connection between the internal analysis model and the
 * Tortetra node-moment type, in both directions. The structural reference and load case are not
 * copied as nested objects; each is resolved through the mapping context by name. Those named
 * objects must therefore be obtainable from the context when a moment is mapped.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Points;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using UnitsNet;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralPointMomentProfile : Profile
    {
        /// <summary>
        /// The reverse direction always sets ForceAction to Force and wraps the resolved connection
        /// in a new PointStructuralReferenceOnPoint. It reads the load case name through a cast to
        /// SenBaseElement, so a load case of any other type throws InvalidCastException.
        /// </summary>
        public SenStructuralPointMomentProfile()
        {
            // from internal entities to Tortetra ones
            CreateMap<StructuralPointMoment<PointStructuralReferenceOnPoint>,
                    SenStructuralPointMomentOnNode>()
                .ForMember(x => x.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralPointConnection>(source.StructuralReference.ReferenceNode.Name)))
                .ForMember(x => x.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(source.LoadCase.Name)))
                .AddDestinationItemToDictionary(null)
                .ReverseMap()
                .ForMember(dest => dest.ForceAction,
                    opt => opt.MapFrom(source => PointForceAction.Force))
                .ForMember(dest => dest.StructuralReference, opt => opt.MapFrom((source, dest, member, ctx) => new PointStructuralReferenceOnPoint(ctx.GetReferenceObject<StructuralPointConnection>(source.StructuralReference.Name))))
                .ForMember(
                    d => d.LoadCase, opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<StructuralLoadCase>(((SenBaseElement)source.LoadCase).Name)))
                .AddDestinationItemToDictionary(null);
        }
    }
}
