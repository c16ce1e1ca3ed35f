namespace AnalysisModel
{
    /// <summary>
    /// The nonlinear behaviour of concrete at the ultimate limit state (MATS5 card, MaterialNonlinearityConcrete).
    /// </summary>
    public interface IMaterialNonlinearityConcrete : IAnalysisElemBase
    {
        double Fcd { get; set; }

        ConcreteDiagramType Diagram { get; set; }

        bool Ucrit { get; set; }

        double Epmax { get; set; }

        double Rt { get; set; }

        double L1 { get; set; }
    }
}
