namespace AnalysisModel
{
    /// <summary>
    /// A displacement constraint of an optimization analysis (OptimizationDisplacementConstraint).
    /// </summary>
    public interface IOptimizationDisplacementConstraint : IOptimizationConstraint
    {
        double MaxU { get; set; }
    }
}
