/*
 * Converts a boundary-representation geometry, whose faces are loops of vertex indexes, into
 * planes of polylines whose entries are edge indexes. Each consecutive pair of loop vertices
 * becomes an edge. Points and edges go through the point and edge services, which de-duplicate
 * them in two maps built fresh on every Convert call. The result carries the planes plus the
 * distinct edges and points in first-seen order, so the edge indexes in polylines point into the
 * returned edge list.
 */
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    public class Solid3DPlanesToSenConverter : ISolid3DPlanesToSenConverter, IModelConverterService<BoundaryRepresentationGeometry, Solid3DPlanesToSenConversion> {
        private readonly ISenSolid3DPointService pointService;
        private readonly ISenSolid3DEdgeService edgeService;
        private readonly ICoordinateToSolid3DPointConverter itemConvertor;
        private SenSolid3DEdgeMapData mapData;
        private SenSolid3DPointMapData pointMapData;

        public Solid3DPlanesToSenConverter(ICoordinateToSolid3DPointConverter itemConvertor, ISenSolid3DEdgeService edgeService, ISenSolid3DPointService pointService) {
            this.pointService = pointService.IsNotNull(nameof(pointService));
            this.edgeService = edgeService.IsNotNull(nameof(edgeService));
            this.itemConvertor = itemConvertor.IsNotNull(nameof(itemConvertor));
        }

        public Solid3DPlanesToSenConversion Convert(BoundaryRepresentationGeometry source) {
            // Both maps are reset before the null check, so even a call with null discards the
            // previous conversion's maps.
            mapData = new SenSolid3DEdgeMapData();
            pointMapData = new SenSolid3DPointMapData();

            if (source == null)
                return null;

            source.Faces.HasAtLeastNElements(1, "invalid FACES count");
            var planes = new List<SenSolid3DPlane>();
            foreach (var face in source.Faces) {
                planes.Add(DoPlane(source.Vertices, face));
            }
            return new Solid3DPlanesToSenConversion(planes, edgeService.GetAll(mapData), pointService.GetAll(pointMapData));
        }

        private SenSolid3DPlane DoPlane(IReadOnlyList<ICoordinate> vertices, Face face) {
            var plane = new SenSolid3DPlane();
            foreach (var loop in face.Loops) {
                plane.Polylines.Add(DoPolyline(vertices, loop));
            }
            return plane;
        }

        private SenSolid3DPolyline DoPolyline(IReadOnlyList<ICoordinate> vertices, IReadOnlyList<int> loop) {
            loop.HasAtLeastNElements(3, "no valid point count");
            var polyline = new SenSolid3DPolyline();
            // A loop of n vertex indexes gives n edges: n - 1 consecutive pairs here and a closing
            // edge below. For loop [0, 1, 2] that is (0,1) and (1,2) here, then (2,0).
            for (int i = 0; i < loop.Count - 1; i++) {
                var coordinate = GetCoordinateForIndex(vertices, loop.ElementAt(i));
                var coordinateNext = GetCoordinateForIndex(vertices, loop.ElementAt(i + 1));

                // These messages report the loop position i, not the vertex index that was looked
                // up.
                coordinate.IsNotNull($"There is no point for index {i}");
                coordinateNext.IsNotNull($"There is no point for index {i + 1}");
                polyline.Edges.Add(CreateEdge(coordinate, coordinateNext));
            }

            var last = GetCoordinateForIndex(vertices, loop.Last());
            var first = GetCoordinateForIndex(vertices, loop.First());
            last.IsNotNull("There is no last point in loop !");
            first.IsNotNull("There is no first point in loop !");
            polyline.Edges.Add(CreateEdge(last, first));

            return polyline;
        }

        private SenSolid3DPointDictionaryValue CreatePoint(ICoordinate admCoordinate) {
            var point = itemConvertor.Convert(admCoordinate);
            var dict = pointService.AddWithReturn(point, pointMapData);

            return dict;
        }

        private int CreateEdge(ICoordinate first, ICoordinate second) {
            var firstSenPoint = CreatePoint(first);
            var secondSenPoint = CreatePoint(second);

            // The edge is built from the points stored in the map rather than the freshly
            // converted ones, so edges that share a vertex share one point object. An edge already
            // in the map returns its existing index.
            var edge = edgeService.AddWithReturn(new SenSolid3DEdge(firstSenPoint.Point, secondSenPoint.Point), mapData);

            return edge.Index;
        }

        private ICoordinate GetCoordinateForIndex(IReadOnlyList<ICoordinate> vertices, int index) {
            // A null vertex list, or an index at or past the vertex count, yields null, which the
            // callers then pass to IsNotNull with their message.
            if (vertices == null || vertices.Count <= index) {
                return null;
            }

            return vertices.ElementAt(index);
        }
    }
}
