namespace AnalysisModel
{
    /// <summary>
    /// The nonlinear behaviour of concrete with orthotropic cracking (MaterialNonlinearityConcreteMatS7).
    /// </summary>
    public interface IMaterialNonlinearityConcreteMatS7 : IAnalysisElemBase
    {
        double Fcd { get; set; }

        ConcreteDiagramType Diagram { get; set; }

        bool Ucrit { get; set; }

        double Epmax { get; set; }

        double Rt { get; set; }
    }
}
