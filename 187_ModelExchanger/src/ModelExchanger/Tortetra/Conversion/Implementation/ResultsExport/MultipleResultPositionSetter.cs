/*
 * Walks all 2D edge result rows sorted by edge name. Each row is passed, together with the shared
 * name-to-surface-edge dictionary, to an injected setter that records the row's position.
 */
using System.Collections.Generic;
using System.Linq;
using ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class MultipleResultPositionSetter : IMultipleResultPositionSetter {
        private readonly ISingleResultPositionSetter singleResultPositionSetter;

        public MultipleResultPositionSetter(ISingleResultPositionSetter singleResultPositionSetter) {
            this.singleResultPositionSetter = singleResultPositionSetter;
        }

        /// <summary>
        /// An empty list does nothing; otherwise the setter is called once per row.
        /// </summary>
        public void SetPositions(IReadOnlyList<SenInternalForcesOn2DEdge> only2DEdges, IDictionary<string, SurfaceEdge> dictionary) {
            int currentResultIndex = 0;
            string currentName = "";

            // OrderBy is stable, so rows sharing a name stay adjacent and keep their relative
            // input order.
            foreach (SenInternalForcesOn2DEdge edgeResult in only2DEdges.OrderBy(edgeResult => edgeResult.Name)) {
                if (currentName != edgeResult.Name) {
                    currentName = edgeResult.Name;
                    currentResultIndex = 0;
                }

                singleResultPositionSetter.SetResultPosition(dictionary, edgeResult);

                currentResultIndex++;
            }
        }
    }
}
