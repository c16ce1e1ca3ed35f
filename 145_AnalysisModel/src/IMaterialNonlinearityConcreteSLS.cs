namespace AnalysisModel
{
    /// <summary>
    /// The nonlinear behaviour of concrete at the serviceability limit state (MaterialNonlinearityConcreteSLS).
    /// </summary>
    public interface IMaterialNonlinearityConcreteSLS : IAnalysisElemBase
    {
        double Rt { get; set; }

        double Ec { get; set; }
    }
}
