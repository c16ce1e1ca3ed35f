/*
 * Declares plain data holders with no behavior of their own, linked by references: local minima
 * and scanbeam Y values chain through Next, output points link both ways through Next and Prev,
 * and each join pairs two output points with an offset point.
 */
namespace ClipperLib
{
    //------------------------------------------------------------------------------
    // LocalMinima unit
    //------------------------------------------------------------------------------

    internal class LocalMinima
    {
        internal long Y;
        internal TEdge LeftBound;
        internal TEdge RightBound;
        /// <summary>
        /// Next points to the following minimum, so a chain of these is walked one node at a time
        /// until null.
        /// </summary>
        internal LocalMinima Next;
    }

    internal class Scanbeam
    {
        internal long Y;
        internal Scanbeam Next;
    }

    internal class OutPt
    {
        internal int Idx;
        internal IntPoint Pt;
        internal OutPt Next;
        /// <summary>
        /// Prev and Next together let a point be reached from either neighbour.
        /// </summary>
        internal OutPt Prev;
    }

    //------------------------------------------------------------------------------
    // Join
    //------------------------------------------------------------------------------
    internal class Join
    {
        internal OutPt OutPt1;
        internal OutPt OutPt2;
        internal IntPoint OffPt;
    }
}
