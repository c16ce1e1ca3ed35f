namespace AnalysisModel
{
    /// <summary>
    /// A zone of a reinforcement bar embedded in concrete (EmbedmentZone).
    /// </summary>
    public interface IEmbedmentZone
    {
        double Position { get; set; }
    }
}
