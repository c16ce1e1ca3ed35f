/*
 * Turns a polyline, stored as a list of edge indexes, into the ordered vertex indexes of its loop.
 * Each edge is first resolved to a Solid3DEdgeIndexService holding its node indexes. Adjacent
 * edges are then compared to decide which end of each edge is the vertex to emit, so edges may run
 * in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.CodeContracts;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    public class Solid3DToFacesIndexService : ISolid3DToFacesIndexService {
        public IList<int> GetFaceIndexes(Func<SenSolid3DPoint, int?> pointIndexGetter, Func<int, SenSolid3DEdge> edgeGetter, SenSolid3DPolyline polyline) {
            CheckInput(pointIndexGetter, edgeGetter, polyline);

            var indexes = PrepareEdgeIndexes(pointIndexGetter, edgeGetter, polyline);
            // An unresolvable edge or node, or fewer than three edges, gives null.
            if (indexes == null || indexes.Count < 3) {
                return null;
            }

            IList<int> returnValue = new List<int>();

            for (int i = 0; i < indexes.Count - 1; i++) {
                var first = indexes.ElementAt(i);
                var next = indexes.ElementAt(i + 1);

                // If the next edge contains this edge's last node, the edge runs forward and its
                // first node is emitted; otherwise its last node is emitted. For edges (0,1),
                // (1,2), (2,0) this emits 0 and then 1.
                returnValue.Add(next.ContainsKey(first.GetLast()) ? first.GetFirst() : first.GetLast());
            }

            var last = indexes.Last();
            var lastButOne = indexes.ElementAt(indexes.Count - 2);
            // The last edge is checked against the one before it. For (2,0) after (1,2), node 0 is
            // not shared, so 2 is emitted, completing [0, 1, 2].
            returnValue.Add(lastButOne.ContainsKey(last.GetLast()) ? last.GetLast() : last.GetFirst());

            return returnValue;
        }

        private void CheckInput(Func<SenSolid3DPoint, int?> pointIndexGetter, Func<int, SenSolid3DEdge> edgeGetter, SenSolid3DPolyline polyline) {
            pointIndexGetter.IsNotNull(nameof(pointIndexGetter));
            edgeGetter.IsNotNull(nameof(edgeGetter));
            polyline.IsNotNull(nameof(polyline));
        }

        private IList<Solid3DEdgeIndexService> PrepareEdgeIndexes(Func<SenSolid3DPoint, int?> pointIndexGetter, Func<int, SenSolid3DEdge> edgeGetter, SenSolid3DPolyline polyline) {
            CheckInput(pointIndexGetter, edgeGetter, polyline);
            var returnValue = new List<Solid3DEdgeIndexService>();
            foreach (var edgeIndex in polyline.Edges) {
                var edge = edgeGetter.Invoke(edgeIndex);
                if (edge == null) {
                    return null;
                }

                List<int> indexes = new List<int>();
                foreach (var point in edge.Nodes) {
                    var value = pointIndexGetter.Invoke(point);
                    if (value == null) {
                        return null;
                    }

                    indexes.Add(value.Value);
                }

                returnValue.Add(new Solid3DEdgeIndexService(indexes));
            }
            return returnValue;
        }
    }
}
