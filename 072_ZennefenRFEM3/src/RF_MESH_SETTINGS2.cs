using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Mesh settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MESH_SETTINGS2
    {
        /// <summary>
        /// Default element length
        /// </summary>
        public double rElementLength;

        /// <summary>
        /// Maximum distance between node and 1D-element
        /// </summary>
        public double rMaxDistanceNode2Line;

        /// <summary>
        /// Maximum diagonal ratio of shorter and longer diagonals for quadrilateral 2D-elements
        /// </summary>
        public double rMaxDiagonalsRatio;

        /// <summary>
        /// Maximum angle of corners in degree for quadrilateral 2D-elements
        /// </summary>
        public double rMaxAngleValue;

        /// <summary>
        /// Generate Refinement Meshing Plane
        /// </summary>
        public short bGenRefinement;

        /// <summary>
        /// Ratio of Min./Max. sides for 2D elements on surface edges
        /// </summary>
        public double rRefinementRatio;

        /// <summary>
        /// Generate triangular 2D-elements
        /// </summary>
        public short bGenTriangular;

        /// <summary>
        /// straight type member
        /// </summary>
        public short bMemberDivisionStraight;

        /// <summary>
        /// straight type member
        /// </summary>
        public double rStraightLength;

        /// <summary>
        /// straight type member
        /// </summary>
        public int iStraightMinCount;
    }
}
