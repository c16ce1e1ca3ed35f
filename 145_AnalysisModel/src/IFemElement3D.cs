namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A solid element (FemElement3D).
    /// </summary>
    public interface IFemElement3D : IAnalysisElemBase
    {
        int PID { get; set; }

        IEnumerable<int> Nodes { get; }
    }
}
