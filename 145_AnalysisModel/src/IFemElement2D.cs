namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A triangular or quadrilateral shell element (FemElement2D).
    /// </summary>
    public interface IFemElement2D : IAnalysisElemBase
    {
        int IdPshell { get; set; }

        int IdNode0 { get; set; }

        int IdNode1 { get; set; }

        int IdNode2 { get; set; }

        int IdNode3 { get; set; }

        bool IsQuad4 { get; set; }

        int NumberOfNodes { get; }

        int Mcid { get; set; }

        double Area { get; set; }

        IEnumerable<int> Nodes { get; }
    }
}
