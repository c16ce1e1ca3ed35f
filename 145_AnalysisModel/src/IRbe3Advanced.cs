namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// An interpolation element with components per grid (Rbe3Advanced).
    /// </summary>
    public interface IRbe3Advanced : IAnalysisElemBase
    {
        int GridNode { get; set; }

        string ComponentNumbers { get; set; }

        IList<int> GridNodes { get; }

        void AddWeight(int nodeId, double weight);

        void AddGridNode(int nodeId, double weight, string componentNumbers = null);
    }
}
