namespace AnalysisModel
{
    /// <summary>
    /// A shear zone of the reinforcement optimization (the model keeps them for the run,
    /// OptimizationShearZones).
    /// </summary>
    public interface IShearZone
    {
    }
}
