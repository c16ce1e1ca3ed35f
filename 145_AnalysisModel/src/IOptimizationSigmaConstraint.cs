namespace AnalysisModel
{
    /// <summary>
    /// A stress constraint of an optimization analysis (OptimizationSigmaConstraint).
    /// </summary>
    public interface IOptimizationSigmaConstraint : IOptimizationConstraint
    {
    }
}
