/*
 * Holds the match between an engine result name and one edge of a surface member. It keeps the
 * edge index, the member, the member's eccentricity-shifted edge curves, and the section positions
 * recorded so far, keyed by result index.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using AnalysisDataModel.Interfaces;
    using AnalysisDataModel.StructuralElements;
    using AnalysisDataModel.Subtypes;
    using Shared.Models.Interfaces;
    using System.Collections.Generic;

    public sealed class SurfaceEdge : IHasEdgeIndexOfStructuralSurfaceMember, IHasEdgeIndex
    {
        public SurfaceEdge(
            int edge, StructuralSurfaceMember member2D,
            IReadOnlyList<Curve<ICoordinate>> repositionedByEccentricityEzEdges
            )
        {
            this.Edge = edge;
            this.Member2D = member2D;
            this.RepositionedByEccentricityEzEdges = repositionedByEccentricityEzEdges;
        }

        public int Edge { get; }

        public StructuralSurfaceMember Member2D { get; }

        /// <summary>
        /// The Edge index is used to pick a curve from this list, so the list must hold the curves
        /// in the member's edge order.
        /// </summary>
        public IReadOnlyList<Curve<ICoordinate>> RepositionedByEccentricityEzEdges { get; }

        /// <summary>
        /// Each instance starts with an empty dictionary, which the position setter fills later.
        /// </summary>
        public IDictionary<int, SectionIndex> ResultPositions { get; } = new Dictionary<int, SectionIndex>();
    }
}
