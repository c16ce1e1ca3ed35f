using System.Collections.Generic;
using CSInfrastructure.Mappers;
using Infrastructure.Geometry;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    /// <summary>Whether the points of a finite-element edge lie on an edge of the analysis model.</summary>
    public interface IEdgeMappingService
    {
        bool MapToGivenEdge(Curve<ICoordinate> edge, IReadOnlyList<Point> points);
    }

    /// <summary>The distance along an edge from its start to a point on it.</summary>
    public interface ISectionCalculationService
    {
        Length Calculate(Point pointOnCurve, Curve<ICoordinate> edge);
    }

    public interface ISurfaceEdgeMappingService
    {
        /// <summary>The index of the one edge of the surface the points lie on; null when none.</summary>
        MappedEdgeIndex GetMappedEdgeIndexOfSameEdge(StructuralSurfaceMember member2D, IReadOnlyList<Point> points);
    }

    public interface ISurfaceEccentricityRepositionService
    {
        /// <summary>The surface's edges moved by its eccentricity along its normal.</summary>
        IReadOnlyList<Curve<ICoordinate>> GetEccentricityPositions(StructuralSurfaceMember surface);
    }

    public interface ISingleResultPositionSetter
    {
        void SetResultPosition(IDictionary<string, SurfaceEdge> dictionary, SenInternalForcesOn2DEdge twoDResult);
    }

    public interface IMultipleResultPositionSetter
    {
        void SetPositions(IReadOnlyList<SenInternalForcesOn2DEdge> only2DEdges, IDictionary<string, SurfaceEdge> dictionary);
    }

    public interface ISenResultExportPreProcessor
    {
        (IReadOnlyDictionary<string, SurfaceEdge> dictionary, IReadOnlyList<ISenResult> results) Process(
            IReadOnlyList<ISenResult> resultsFromTortetraEngineer, IReferenceDictionary referenceDictionary);
    }

    public interface ISenResultResultsOnUnmappedEdgesRemover
    {
        IReadOnlyList<ISenResult> RemoveUnmapped(IReadOnlyList<ISenResult> resultsFromTortetraEngineer, IDictionary<string, SurfaceEdge> dictionary);
    }

    public interface ISenInternalForcesOn2DEdgeFilterSort
    {
        IReadOnlyList<SenInternalForcesOn2DEdge> FilterSort(IReadOnlyList<ISenResult> resultsFromTortetraEngineer);
    }

    public interface IResultIndexPreprocessor
    {
        void SetResultIndex(IReadOnlyDictionary<string, SurfaceEdge> dictionary);
    }

    public interface IMember2DNameExtractionService
    {
        string ExtractMember2DName(string key);
    }

    public interface IIndividualFemToAdmSurfaceEdgeMapper
    {
        void Map(FemEdge femEdge, IReferenceDictionary referenceDictionary, IDictionary<string, SurfaceEdge> dictionary);
    }

    public interface IFemToAdmSurfaceEdgeMapper
    {
        void Map(IReadOnlyList<SenInternalForcesOn2DEdge> edges2DList, IReferenceDictionary referenceDictionary, IDictionary<string, SurfaceEdge> dictionary);
    }

    public interface IFemEdgeListToLookupByNameConverter
    {
        IReadOnlyList<FemEdge> Convert(IReadOnlyList<SenInternalForcesOn2DEdge> edges2DList);
    }
}
