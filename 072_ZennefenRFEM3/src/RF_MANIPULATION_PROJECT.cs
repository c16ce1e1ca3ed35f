using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Project manipulation parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MANIPULATION_PROJECT
    {
        /// <summary>
        /// Indicates if manipulation is a copy (TRUE if yes, FALSE if it's not a copy)
        /// </summary>
        public short bCopy;

        /// <summary>
        /// Projection direction type
        /// </summary>
        public RF_PROJECT_DIRECTION direction;

        /// <summary>
        /// Projection direction in global CS
        /// </summary>
        public RF_AXIS directionGlobal;

        /// <summary>
        /// Point 1 of source plane
        /// </summary>
        public IPOINT point1;

        /// <summary>
        /// Point 2 of source plane
        /// </summary>
        public IPOINT point2;

        /// <summary>
        /// Point 3 of source plane
        /// </summary>
        public IPOINT point3;

        /// <summary>
        /// Nodes renumbering increment
        /// </summary>
        public int iNodesIncrement;

        /// <summary>
        /// Lines renumbering increment
        /// </summary>
        public int iLinesIncrement;

        /// <summary>
        /// Surfaces renumbering increment
        /// </summary>
        public int iSurfacesIncrement;

        /// <summary>
        /// Solid renumbering number
        /// </summary>
        public int iSolidsIncrement;

        /// <summary>
        /// Members renumbering increment
        /// </summary>
        public int iMembersIncrement;
    }
}
