using System;
using System.Collections.Generic;
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    public interface ISenSolid3DPointService
    {
        SenSolid3DPointDictionaryValue AddWithReturn(SenSolid3DPoint data, SenSolid3DPointMapData mapData);
        bool ContainsKey(SenSolid3DPoint data, SenSolid3DPointMapData mapData);
        SenSolid3DPointDictionaryValue GetInstanceData(SenSolid3DPoint data, SenSolid3DPointMapData mapData);
        int Count(SenSolid3DPointMapData mapData);
        IList<SenSolid3DPoint> GetAll(SenSolid3DPointMapData mapData);
        SenSolid3DPointMapData PreparePointMap(IList<SenSolid3DPoint> vertices);
    }

    public interface ISenSolid3DEdgeService
    {
        SenSolid3DEdgeDictionaryValue AddWithReturn(SenSolid3DEdge data, SenSolid3DEdgeMapData mapData);
        bool ContainsKey(SenSolid3DEdge data, SenSolid3DEdgeMapData mapData);
        SenSolid3DEdgeDictionaryValue GetInstanceData(SenSolid3DEdge data, SenSolid3DEdgeMapData mapData);
        int Count(SenSolid3DEdgeMapData mapData);
        IList<SenSolid3DEdge> GetAll(SenSolid3DEdgeMapData mapData);
    }

    public interface ICoordinateToSolid3DPointConverter : IModelConverterService<ICoordinate, SenSolid3DPoint>
    {
    }

    public interface ISolid3DPointToICoordinateConverter : IModelConverterService<SenSolid3DPoint, Coordinate>
    {
    }

    public interface ISolid3DVerticesToCoreConverter : IModelConverterService<IList<SenSolid3DPoint>, IReadOnlyList<Coordinate>>
    {
    }

    public interface ISolid3DVerticesToSenConverter : IModelConverterService<IReadOnlyList<ICoordinate>, IList<SenSolid3DPoint>>
    {
    }

    public interface ISolid3DToFacesConverter : IModelConverterService<SenSolid3D, IReadOnlyList<Face>>
    {
    }

    public interface ISolid3DPlanesToSenConverter : IModelConverterService<BoundaryRepresentationGeometry, Solid3DPlanesToSenConversion>
    {
    }

    public interface ISolid3DToFacesIndexService
    {
        IList<int> GetFaceIndexes(Func<SenSolid3DPoint, int?> pointIndexGetter, Func<int, SenSolid3DEdge> edgeGetter, SenSolid3DPolyline polyline);
    }

    /// <summary>A solid's planes with the distinct edges and vertices they use.</summary>
    public sealed class Solid3DPlanesToSenConversion
    {
        public Solid3DPlanesToSenConversion(IList<SenSolid3DPlane> planes, IList<SenSolid3DEdge> edges, IList<SenSolid3DPoint> vertexes)
        {
            this.Planes = planes;
            this.Edges = edges;
            this.Vertexes = vertexes;
        }

        public IList<SenSolid3DPlane> Planes { get; }
        public IList<SenSolid3DEdge> Edges { get; }
        public IList<SenSolid3DPoint> Vertexes { get; }
    }
}
