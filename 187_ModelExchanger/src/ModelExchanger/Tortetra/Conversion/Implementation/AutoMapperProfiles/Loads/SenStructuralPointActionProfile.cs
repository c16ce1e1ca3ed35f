/*
 * Maps point actions in both directions between the analysis model's actions placed on a
 * structural point and the node-based action type, using AutoMapper. In each direction the
 * referenced point connection and load case are looked up by name in the mapping context, so those
 * objects must already be mapped and reachable there before actions are mapped. Load angle values
 * are not copied member by member. Instead, SenStructuralLoadAngledConverter fills them in after
 * mapping.
 */
using System;
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using LoadAngleExport = ModelExchanger.Tortetra.DataAccess.Models.Loads.LoadAngleExport;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public class SenStructuralPointActionProfile : Profile
    {
        public SenStructuralPointActionProfile()
        {
            // Forward direction. The load case is read through a cast to the force-based point
            // load base type, so the source must derive from that type or the cast throws.
            var mappingExpression = CreateMap<AnalysisDataModel.Loads.StructuralPointAction<AnalysisDataModel.StructuralReferences.Points.PointStructuralReferenceOnPoint>,
                    SenStructuralPointActionOnNode>()
                .ForMember(x => x.StructuralReference,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralPointConnection>(source.StructuralReference.ReferenceNode.Name)))
                .ForMember(x=>x.LoadCase,
            opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<SenStructuralLoadCase>(((AnalysisDataModel.Loads.StructuralPointLoadBase<UnitsNet.Force, AnalysisDataModel.Enums.ActionDirection>) source).LoadCase.Name)))
                .ForMember(destination => destination.LoadAngle,
                    options =>
                    {
                        // All three angle members are skipped here because the AfterMap converter
                        // sets them from the source.
                        options.Ignore();
                    })
                .ForMember(destination => destination.LoadAngleExport,
                    options =>
                    {
                        options.Ignore();
                    })
                .ForMember(destination => destination.LoadAngleImport,
                    options =>
                    {
                        options.Ignore();
                    })
                .AfterMap((source, destination, context) =>
                {
                    // AfterMap runs after every member mapping, so the converter works on a
                    // destination whose reference and load case are already resolved.
                    new SenStructuralLoadAngledConverter().Convert(source, destination);
                })
                .AddDestinationItemToDictionary()
                .ReverseMap();

            // This is needed for Point Load
            mappingExpression
                .ForMember(dest => dest.ForceAction,
                    opt =>
                    {
                        // Every reverse-mapped action is marked as acting in the node, whatever
                        // the source holds.
                        opt.MapFrom(source => AnalysisDataModel.Enums.PointForceAction.InNode);
                    })
                .ForMember(x => x.StructuralReference,
                    opt =>
                    {
                        // The connection found by name is wrapped in a new point reference, so the
                        // result always refers to a point.
                        opt.MapFrom((source, dest, member, ctx) => new AnalysisDataModel.StructuralReferences.Points.PointStructuralReferenceOnPoint(ctx.GetReferenceObject<AnalysisDataModel.StructuralElements.StructuralPointConnection>(source.StructuralReference.Name)));
                    })
                .ForMember(x => x.LoadCase,
                    opt => opt.MapFrom((source, dest, member, ctx) => ctx.GetReferenceObject<AnalysisDataModel.Loads.StructuralLoadCase>(((SenStructuralPointActionBase)source).LoadCase.Name)))
                .AfterMap((source, destination, context) =>
                {
                    // This is the reverse-direction call of the same converter.
                    new SenStructuralLoadAngledConverter().Convert(source, destination);
                })
                .AddDestinationItemToDictionary();
        }
    }
}
