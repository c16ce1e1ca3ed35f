namespace AnalysisModel
{
    /// <summary>
    /// The parameters of an optimization analysis (OptimizationParam).
    /// </summary>
    public interface IOptimizationParam
    {
    }
}
