namespace AnalysisModel
{
    /// <summary>
    /// A foundation (subsoil) material (Material30).
    /// </summary>
    public interface IMaterial30 : IAnalysisElemBase
    {
        double WinklerModul { get; set; }

        bool FlagNonlinear { get; set; }

        double ReductionFactor { get; set; }
    }
}
