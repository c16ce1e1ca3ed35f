namespace AnalysisModel
{
    /// <summary>
    /// A distributed load on a 1D element (PLOAD1 card, Pload1).
    /// </summary>
    public interface IPload1 : IAnalysisElemBase
    {
        int IdElement { get; set; }

        int LoadType { get; set; }

        double LoadP1 { get; set; }

        double LoadP2 { get; set; }
    }
}
