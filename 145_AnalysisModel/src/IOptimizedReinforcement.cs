namespace AnalysisModel
{
    /// <summary>
    /// A reinforcement changed by the optimization, with what it was before (OptimizedReinforcement).
    /// </summary>
    public interface IOptimizedReinforcement
    {
        int OperationId { get; }
    }
}
