namespace AnalysisModel
{
    /// <summary>
    /// The parameters of a topology optimization (Topos).
    /// </summary>
    public interface ITopos
    {
    }
}
