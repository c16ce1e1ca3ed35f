/*
 * Holds the name of one finite-element result edge and the points where its results were given.
 */
using System.Collections.Generic;
using Infrastructure.Geometry;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class FemEdge {
        public FemEdge(string name, IReadOnlyList<Point> points) {
            Name = name;
            Points = points;
        }

        public string Name { get; }
        public IReadOnlyList<Point> Points { get; }
    }
}
