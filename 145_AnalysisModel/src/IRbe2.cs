namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A rigid element (RBE2 card, Rbe2).
    /// </summary>
    public interface IRbe2 : IAnalysisElemBase
    {
        int GridNode { get; set; }

        string ComponentNumbers { get; set; }

        IList<int> GridNodes { get; set; }
    }
}
