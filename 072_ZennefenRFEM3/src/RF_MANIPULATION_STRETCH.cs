using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Stretch manipulation parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MANIPULATION_STRETCH
    {
        /// <summary>
        /// Number of copies
        /// </summary>
        public int iCopies;

        /// <summary>
        /// Factor
        /// </summary>
        public float fFactor;

        /// <summary>
        /// Stretch direction type
        /// </summary>
        public RF_STRETCH_DIRECTION direction;

        /// <summary>
        /// Stretch axis type
        /// </summary>
        public RF_AXIS directionAxis;

        /// <summary>
        /// Starting point
        /// </summary>
        public IPOINT point1;

        /// <summary>
        /// Ending point
        /// </summary>
        public IPOINT point2;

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
