namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// An interpolation element (RBE3 card, Rbe3).
    /// </summary>
    public interface IRbe3 : IAnalysisElemBase
    {
        int GridNode { get; set; }

        string ComponentNumbers { get; set; }

        IList<int> GridNodes { get; }

        bool ShearContact { get; set; }

        bool ShearContactXfree { get; set; }

        void AddWeight(int nodeId, double weight);
    }
}
