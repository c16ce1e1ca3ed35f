/*
 * Converts connections along surface edges between the core model and the Sen model in both
 * directions. In both directions the surface member is resolved by name from the mapping context.
 * Toward Sen, a single StartPoint and EndPoint is filled from either the relative or the absolute
 * field, depending on CoordinateDefinition. Toward core, Edge is lowered by one before converters
 * and value checks run on the finished object.
 */
using AutoMapper;
using CSInfrastructure.Extensions;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

using Tortetra.Conversion.Implementation.Converters;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles
{
    public class SenRelConnectsSurfaceEdgeProfile : Profile
    {
        public SenRelConnectsSurfaceEdgeProfile()
        {
            // Forward and reverse maps are declared together, so a member mapping added on one
            // side has no effect on the other.
            CreateMap<RelConnectsSurfaceEdge, SenRelConnectsSurfaceEdge>()
                .ForMember(x => x.Member2D,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<SenStructuralSurfaceMember>(source.Member2D.Name)))
                .ForMember(x=>x.StartPoint, opt=>
                {
                    // In relative mode the relative number passes through unchanged; otherwise the
                    // absolute length becomes metres, so 2.5 m gives 2.5.
                    opt.MapFrom(x=>
                            x.CoordinateDefinition == 
                            ModelExchanger.AnalysisDataModel.Building.Reinforcement.CoordinateEnum.TRelative ? 
                            x.StartPointRelative : (double?)x.StartPointAbsolute.Value.Meters);
                })
                .ForMember(x=>x.EndPoint, opt=>
                {
                    // EndPoint follows the same rule as StartPoint, so both points always use one
                    // coordinate system.
                    opt.MapFrom(x=>
                            x.CoordinateDefinition == 
                            ModelExchanger.AnalysisDataModel.Building.Reinforcement.CoordinateEnum.TRelative ? 
                            x.EndPointRelative : (double?)x.EndPointAbsolute.Value.Meters);
                })
                .AfterMap((source, destination, context) =>
                {
                    // The edge index goes through its own converter after all members are mapped;
                    // in the reverse map Edge 3 becomes core Edge 2.
                    new EdgeIndexToSenConvertor().Convert(source, destination);
                        })
                .ReverseMap()
                .ForMember(x => x.Member2D,
                    opt => opt.MapFrom((source, dest, member, ctx) =>
                        ctx.GetReferenceObject<StructuralSurfaceMember>(source.Member2D.Name)))
                .ForMember(destination => destination.Edge, opt => opt.MapFrom<int>((source, dest, member, ctx) => source.Edge - 1))
                .AfterMap((source, destination, context) =>
                {                    
                    // Coordinate handling runs first, then the translational and rotational
                    // checks, each on the mapped core object.
                    new SenIHasCoordinateDefinitionToCoreConverter().Convert(source, destination);
                    SenTranslationConverter.CheckValuesToCore(destination,
                        () => new UnitsNet.Pressure(0, UnitsNet.Units.PressureUnit.Pascal));
                    // Surface edges use per-length units: pascals for translation and
                    // newton-metres per radian per metre for rotation.
                    SenRotationalConverter.CheckValuesToCore(destination,
                        () => new UnitsNet.RotationalStiffnessPerLength(0, UnitsNet.Units.RotationalStiffnessPerLengthUnit.NewtonMeterPerRadianPerMeter));
                })
                ;
        }
    }
}
