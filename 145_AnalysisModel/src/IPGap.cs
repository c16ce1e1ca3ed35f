namespace AnalysisModel
{
    /// <summary>
    /// The property of a gap element (PGAP card, PGap).
    /// </summary>
    public interface IPGap : IAnalysisElemBase
    {
        double KC { get; set; }

        double RO { get; set; }
    }
}
