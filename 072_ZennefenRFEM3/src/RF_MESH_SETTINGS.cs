using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Mesh settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MESH_SETTINGS
    {
        /// <summary>
        /// Default element length
        /// </summary>
        public float fElementLength;

        /// <summary>
        /// Maximum distance between node and 1D-element
        /// </summary>
        public float fMaxDistanceNode2Line;

        /// <summary>
        /// Maximum diagonal ratio of shorter and longer diagonals for quadrilateral 2D-elements
        /// </summary>
        public float fMaxDiagonalRatio;

        /// <summary>
        /// Maximum angle of corners in degree for quadrilateral 2D-elements
        /// </summary>
        public float fMaxAngleValue;

        /// <summary>
        /// Generating the refinement lines. (TRUE means true. FALSE means false)
        /// </summary>
        public short bGenRefinLine;

        /// <summary>
        /// Ratio of Min./Max. sides for 2D elements on surface edges
        /// </summary>
        public float fRatioRefinLineSides;

        /// <summary>
        /// Generate triangular 2D-elements. (TRUE means true. FALSE means false)
        /// </summary>
        public short bGenTriangular;
    }
}
