namespace GALVENO.GiCL2D
{
    using System.Collections.Generic;

    /// <summary>
    /// Optional diagnostic sink. <c>Report</c> forwards the segment count and the selected
    /// vertex and edge indexes to <c>Sink</c> when a handler is set, and does nothing otherwise.
    /// </summary>
    public static class RoundingDiag
    {
        /// <summary>
        /// Public field, so any caller may replace or clear the handler; only one handler is held
        /// unless delegates are combined.
        /// </summary>
        public static System.Action<int, IList<int>, IList<int>> Sink;

        public static void Report(int segmentCount, IList<int> selVertexes, IList<int> selEdges)
        {
            // The lists are passed through as given, so the handler sees the caller's instances.
            Sink?.Invoke(segmentCount, selVertexes, selEdges);
        }
    }
}
