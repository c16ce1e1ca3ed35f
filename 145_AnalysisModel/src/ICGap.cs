namespace AnalysisModel
{
    /// <summary>
    /// A gap element between two nodes (CGAP card, CGap).
    /// </summary>
    public interface ICGap : IAnalysisElemBase
    {
        int IdPhysicalType1D { get; set; }

        int IdBeginNode { get; set; }

        int IdEndNode { get; set; }
    }
}
