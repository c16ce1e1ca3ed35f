using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Mirror manipulation parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MANIPULATION_MIRROR
    {
        /// <summary>
        /// Indicates if manipulation is a copy (TRUE if yes, FALSE if it's not a copy)
        /// </summary>
        public short bCopy;

        /// <summary>
        /// First point of the plane
        /// </summary>
        public IPOINT point1;

        /// <summary>
        /// Second point of the plane
        /// </summary>
        public IPOINT point2;

        /// <summary>
        /// Third point of the plane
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
