/*
 * Renumbers result positions for every pair of 2D member and edge. All positions gathered from the
 * surface edges that map to that pair are indexed 0, 1, 2 and so on, in order of their section.
 */
using System.Collections.Generic;
using System.Linq;
using ModelExchanger.AnalysisDataModel.StructuralElements;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class ResultIndexPreprocessor : IResultIndexPreprocessor {
        public void SetResultIndex(IReadOnlyDictionary<string, SurfaceEdge> dictionary) {
            // Several result edge names can map to the same member and edge, so their entries are
            // grouped by that pair.
            var q2 = from item in dictionary.Values
                     group item by (item.Member2D, item.Edge) into group2
                     select from g in group2 select g.ResultPositions;

            // Flattens each group's ResultPositions dictionaries into one sequence of their
            // values.
            var q3 = from x in q2
                     select from item in x
                            from item2 in item.Values
                            select item2;
            foreach (var x in q3) {
                // Each value's rank by Section becomes its Index; for example, sections 2.0, 0.5
                // and 1.0 get indices 2, 0 and 1.
                foreach (var (sectionIndex, position) in x.OrderBy(item => item.Section)
                                                          .Select((item, index) => (item, index)))
                {
                    sectionIndex.Index = position;
                }
            }
        }
    }
}
