using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Copy manipulation parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MANIPULATION_COPY
    {
        /// <summary>
        /// Number of copies
        /// </summary>
        public int iCopies;

        /// <summary>
        /// the vector
        /// </summary>
        public IPOINT point;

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
