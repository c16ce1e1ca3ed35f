namespace AnalysisModel
{
    /// <summary>
    /// The property of a bush element (PBUSH card, PBush).
    /// </summary>
    public interface IPBush : IAnalysisElemBase
    {
    }
}
