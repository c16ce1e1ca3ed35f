using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Rotate manipulation parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MANIPULATION_ROTATE
    {
        /// <summary>
        /// Number of copies
        /// </summary>
        public int iCopies;

        /// <summary>
        /// Angle in radians
        /// </summary>
        public float fAngle;

        /// <summary>
        /// the first point of rotation axis
        /// </summary>
        public IPOINT point1;

        /// <summary>
        /// the second point of rotation axis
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
