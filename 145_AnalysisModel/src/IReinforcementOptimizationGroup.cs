namespace AnalysisModel
{
    /// <summary>
    /// A group of reinforcement optimized together (ReinforcementOptimizationGroup).
    /// </summary>
    public interface IReinforcementOptimizationGroup
    {
        int ListId { get; set; }
    }
}
