namespace AnalysisModel
{
    /// <summary>
    /// A constraint of an optimization analysis on an element list (OptimizationConstraint).
    /// </summary>
    public interface IOptimizationConstraint : IAnalysisElemBase
    {
        int ListId { get; set; }
    }
}
