/*
 * Rebuilds faces of vertex-index loops from a SenSolid3D, in the reverse direction of the planes
 * converter. Vertex indexes come from a point map prepared from source.Vertices, and edges are
 * looked up by position in source.Edges. Solid3DToFacesIndexService turns each polyline's edge
 * list into a loop, and each plane becomes one Face.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    public class Solid3DToFacesConverter : ISolid3DToFacesConverter, IModelConverterService<SenSolid3D, IReadOnlyList<Face>> {

        private readonly ISenSolid3DPointService pointService;
        private readonly ISolid3DToFacesIndexService facesIndexService;

        public Solid3DToFacesConverter(ISenSolid3DPointService pointService, ISolid3DToFacesIndexService facesIndexService) {
            this.facesIndexService = facesIndexService.IsNotNull(nameof(facesIndexService));
            this.pointService = pointService.IsNotNull(nameof(pointService));
        }
        public IReadOnlyList<Face> Convert(SenSolid3D source) {
            if (source?.Vertices == null || source.Edges == null || source.Planes == null) {
                return null;
            }

            // Preparing the map also writes each vertex's index onto the vertex objects. Edge
            // nodes resolve only if the map finds them as keys.
            var pointMap = pointService.PreparePointMap(source.Vertices);
            Func<SenSolid3DPoint, int?> pointIndexGetter = (point) => pointService.GetInstanceData(point, pointMap)?.Index;
            Func<int, SenSolid3DEdge> edgeGetter = (edgeIndex) => GetEdgeForIndex(edgeIndex, source.Edges);

            var faces = new List<Face>();
            foreach (var plane in source.Planes) {
                var loops = new List<IReadOnlyList<int>>();
                foreach (var polyline in plane.Polylines) {
                    // GetFaceIndexes may return null for a broken polyline, which is then
                    // dropped.
                    var indexes = facesIndexService.GetFaceIndexes(pointIndexGetter, edgeGetter, polyline);
                    if (indexes == null) {
                        continue;
                    }
                    loops.Add(indexes.ToList());
                }
                // A plane whose polylines are all dropped still yields a Face, with no loops.
                faces.Add(new Face(loops));
            }
            return faces;
        }

        private SenSolid3DEdge GetEdgeForIndex(int index, IList<SenSolid3DEdge> edges) {
            // An index past the end gives null, which causes the polyline to be dropped. A
            // negative index reaches ElementAt, which throws ArgumentOutOfRangeException.
            if (edges.Count <= index) {
                return null;
            }

            return edges.ElementAt(index);
        }
    }
}
