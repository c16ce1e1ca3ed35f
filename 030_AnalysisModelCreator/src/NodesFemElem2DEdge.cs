namespace AnalysisModelCreator
{
    using AnalysisModel;
    using GALVENO.Geometry3D;
    
    /// <summary>
    /// Class for EdgeNode of FemElem2D
    /// </summary>
    public class NodesFemElem2DEdge
    {
        /// <summary>
        /// FemElem2D
        /// </summary>
        public IFemElement2D FemElem2D { get; set; }

        /// <summary>
        /// Begin node of the edge
        /// </summary>
        public IPoint3D BeginNode { get; set; }

        /// <summary>
        /// End node of the edge
        /// </summary>
        public IPoint3D EndNode { get; set; }

        /// <summary>
        /// OrderBeg
        /// </summary>
        public int OrderBeg { get; set; }

        /// <summary>
        /// OrderEnd
        /// </summary>
        public int OrderEnd { get; set; }
    }
}
