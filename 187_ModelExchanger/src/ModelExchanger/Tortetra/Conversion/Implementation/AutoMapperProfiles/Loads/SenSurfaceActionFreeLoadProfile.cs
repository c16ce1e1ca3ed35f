/*
 * Maps the free surface load family between the analysis model and the shared free-load types
 * parameterised by SenCoordinate, in both directions. The interface map is the entry point, and
 * its Include calls route each object to the map for its concrete type. The three concrete maps
 * below, each with a reverse, do the member conversion by AutoMapper's name matching.
 */
using AutoMapper;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Subtypes.Load;
using ModelExchanger.Shared.Models.Loads;
using DataModelDataAccess.Subtypes;

namespace ModelExchanger.Tortetra.Conversion.Implementation.AutoMapperProfiles.Loads
{
    public sealed class SenSurfaceActionFreeLoadProfile : Profile
    {
        public SenSurfaceActionFreeLoadProfile()
        {
            // When mapping through the interface, AutoMapper picks one of the three included pairs
            // by the source object's runtime type.
            CreateMap<IStructuralSurfaceActionFreeLoad, StructuralSurfaceActionFreeLoadShared<SenCoordinate>>()
                .Include<StructuralSurfaceActionFreeLoadUniform, StructuralSurfaceActionFreeLoadSharedUniform<SenCoordinate>>()
                .Include<StructuralSurfaceActionFreeLoadOneDirection, StructuralSurfaceActionFreeLoadSharedOneDirection<SenCoordinate>>()
                .Include<StructuralSurfaceActionFreeLoadTwoDirections, StructuralSurfaceActionFreeLoadSharedTwoDirections<SenCoordinate>>()
                .ReverseMap()
                ;

            // Each included pair needs its own map, here without member configuration, so members
            // are matched by name.
            CreateMap<StructuralSurfaceActionFreeLoadUniform, StructuralSurfaceActionFreeLoadSharedUniform<SenCoordinate>>()
                .ReverseMap();
            CreateMap<StructuralSurfaceActionFreeLoadOneDirection, StructuralSurfaceActionFreeLoadSharedOneDirection<SenCoordinate>>()
                .ReverseMap();
            CreateMap<StructuralSurfaceActionFreeLoadTwoDirections, StructuralSurfaceActionFreeLoadSharedTwoDirections<SenCoordinate>>()
                .ReverseMap();
        }
    }
}
