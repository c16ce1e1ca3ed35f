namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A polygonal shell element given by its vertices (FemElement2DPoly).
    /// </summary>
    public interface IFemElement2DPoly : IAnalysisElemBase
    {
        int IdPshell { get; set; }

        int Mcid { get; set; }

        double Area { get; set; }

        IList<int> Vertices { get; set; }
    }
}
